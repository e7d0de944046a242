/*
 * Fits straight lines to measured profile points inside a rectangular scope and pairs them into
 * cross-angle elements. CalcExecute takes the form points for the current coordinate mode and
 * keeps those inside the rectangle held in CalcPointBuffer[0]. CutShortInterval then requires at
 * least 8 of them with X moving strictly one way. CalcExecute splits the points into short runs
 * that cross the rectangle's mid-height and fits each run with CalcExecute_Line. Execute and
 * PreCalc both hand the lines to SetPitchElement, which takes them two at a time. Only Execute, on
 * its first run, trims CalcElementList and fixes the element count that later runs must match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Brasanor.Selrazo.Tims.Connection;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;

using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Calc.Line;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.Line.LeastAreaLine;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.PitchCrossAngle;

using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch
{
    /// <summary>
    /// 直線間距離計算方法を保持したクラス
    /// </summary>
    public class CalcLinePitch : PitchElement
    {
        /// <summary>
        /// Loaded once from the embedded resource of that name, looked up through this type, and
        /// returned by Icon for every instance.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcLinePitch), "CalcLinePitch.ico");

        /// <summary>
        /// 直線抽出の状態
        /// </summary>
        private enum E_StateSelecting
        {
            /// <summary>
            /// A start point is held; the next index decides whether a run is closed or the start
            /// is dropped.
            /// </summary>
            Selecting = 0,
            /// <summary>
            /// No start point is held; the next index is tested against the threshold to see
            /// whether it can become one.
            /// </summary>
            Waiting = 1,
        }

        #region operator

        /// <summary>
        /// 画面ラベル名状態
        /// </summary>
        public override E_Type LabelType
        {
            get
            {
                return E_Type.Pitch;
            }
        }

        /// <summary>
        /// Holds the fit method, abnormal-value removal and projection settings that the condition
        /// panel, Copy, CheckData, SaveDefault and RecalcCondCheck work on.
        /// </summary>
        private LinePitchCalcCond moLinePitchCalcCond = new LinePitchCalcCond();
        /// <summary>
        /// 直線間距離的計算条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "LinePitchCalcCond")]
        public LinePitchCalcCond LinePitchCalcCond
        {
            get { return moLinePitchCalcCond; }
            set { moLinePitchCalcCond = value; }
        }

        protected override CreateCondPanel PitchCalcCondPanel
        {
            get
            {
                // Each call of the delegate builds a new panel control and fills it from the
                // current LinePitchCalcCond, so the panel reflects the conditions at the moment it
                // is created.
                return delegate
                {
                    var Res = new CtlLinePitchCalcCond();
                    Res.InitData(this.LinePitchCalcCond);
                    return Res;
                };
            }
        }

        #endregion

        #region constructor
        protected override SerializableDictionary<E_ParameterType, ParameterValue> CreateDefaultParameterList()
        {
            // Parameters come from the stored line-pitch defaults, the same source the constructor
            // uses.
            var @default = LinePitchDefaultCond.NewDefault();
            return @default.ParameterList;
        }


        /// <summary>
        /// Starts each new process from the saved defaults and registers 101 cross-angle elements.
        /// That is the most a calculation can fill, since CalcExecute stops at 202 lines. Execute
        /// later removes the unused tail.
        /// </summary>
        public CalcLinePitch()
        {
            // 初期係数を設定
            var @default = LinePitchDefaultCond.NewDefault();
            // Condition objects are filled through Copy rather than replaced, so the instances
            // already held by the base class are kept.
            base.RecalcCond.Copy(@default.RecalcCond);
            base.DisplayCondFrmElementCond.Copy(@default.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(@default.DisplayCondArray);
            this.LinePitchCalcCond.Copy(@default.LinePitchCalcCond);

            //要素を登録
            for (int i = 0; i < 101; ++i)
            {
                // Each element is a separate copy of the default entry. The default entry is given
                // this process as parent before the copy is taken.
                var tmpCrossAngle = new CalcPitchCrossAngle();
                @default.PitchCrossAngleList[i].ParentProcess = this;
                tmpCrossAngle.Copy(@default.PitchCrossAngleList[i]);
                CalcElementList.Add(tmpCrossAngle);
            }

            InitDefaultParameter(@default.ParameterList);
        }
        #endregion

        #region Override
        /// <summary>
        /// 解析條件処理種別（識別用）を返す
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.LinePitch;
            }
        }

        /// <summary>
        /// 解析條件処理の名称文字列格納リソースキーを返す
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return @"Res_LinePitch";
            }
        }

        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// Used as a factory: the result is a new instance built from the saved defaults, not a
        /// copy of this one.
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcLinePitch();
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Fits one line to a run of points with the method chosen in LinePitchCalcCond and returns
        /// it as a two-point segment. A TimsCalcException is rethrown as TimsErrorException with a
        /// log id picked from its error code. Any code not listed gets an empty id.
        /// </summary>
        private SerializableLine2d CalcExecute_Line(IRPointArray2d oPoints)
        {
            try
            {
                Line2d Res = null;
                switch (LinePitchCalcCond.LineCalcMethodCond.Type)
                {
                    case LineCalcMethodCond.E_LineCalcType.LeastSquare:
                        Res = Line_PointArray.Calc(oPoints);
                        break;
                    case LineCalcMethodCond.E_LineCalcType.MinimalZone:
                        Res = CalcLeastAreaLine.CalculateCdmzc(oPoints);
                        break;
                }
                // The segment runs from the fitted base point to one direction vector further on,
                // with X as the first and Z as the second coordinate. For base (1, 2) and
                // direction (0.6, 0.8), the end point is (1.6, 2.8).
                var sp = new Point2d(Res.BasePoint);
                var ep = new Point2d(Res.BasePoint.X + Res.Direction.X, Res.BasePoint.Z + Res.Direction.Z);
                return new SerializableLine2d(sp, ep);
            }
            catch (TimsCalcException tce)
            {
                // xml参照
                string strLogId = String.Empty;

                // エラーコードによって異常をログ登録する。
                // （等誤差のデータ多すぎ）
                if (tce.ErrorCode.Equals(CalcLineErrorCode_Line.DataOverFlow))
                //直線フィッテング(等誤差)上限エラー
                {
                    strLogId = @"E0112903";
                }
                else if (tce.ErrorCode.Equals(CalcLineErrorCode_Line.DataUnderFlow))
                //直線のフィッテング（ベクトル）（下限）エラー
                {
                    strLogId = @"E0112904";
                }
                else if (tce.ErrorCode.Equals(CalcLineErrorCode_Line.NoEffectData))
                //直線のフィッテングデータなし／全データ異常値
                {
                    strLogId = @"E0112905";
                }
                else if (tce.ErrorCode.Equals(CalcLineErrorCode_Line.PointOnPoint))
                //直線のフィッテング（ベクトル）(データが垂直にならない)
                {
                    strLogId = @"E0112908";
                }
                // The original TimsCalcException is kept as the inner exception, so its details
                // stay available to the caller.
                throw new TimsErrorException(strLogId, tce);
            }
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected List<SerializableLine2d> CalcExecute()
        {
            // Returns an even number of fitted lines, at least 4 and at most 202, in the order
            // their runs occur along the index list. Each consecutive pair becomes one angle
            // element in SetPitchElement.
            try
            {
                // データ準備　最大線の計算
                IRPointArray2d points = ContAnaManager.FormDataManager.FormPointList(CoordinateMode, CalcPointBuffer.FormNumber);
                //矩形取得格納
                var rect = (InputRectangleScopeResult)CalcPointBuffer[0];
                // The rectangle edges serve both as the search bounds and as the two Z reference
                // levels used to split the points into runs.
                double top = rect.Area.Top;
                double bottom = rect.Area.Bottom;
                double left = rect.Area.Left;
                double right = rect.Area.Right;
                // X/Z 軸に対して、矩形領域内の　ointsのIndexListを取得
                List<int> nCutOut = ContAnaManager.SearchFormPointsArea(points, left, top, right, bottom);
                // 抽出したIndexの連続性を確認する。
                List<int> nIndicies_new = CutShortInterval(points, nCutOut);

                // Each entry is one run, from a start index to the index that closed it.
                List<PointArray2d> pList = new List<PointArray2d>();

                // nIndicies_new has at least 8 entries here, because CutShortInterval throws
                // otherwise.
                double nXpre = points[nIndicies_new[0]].Z;//一つ目データの横座標を取得
                double nXnext = 0;//次の横座標
                int nIp = 0;
                int nIn = 0;
                // Mid-height of the rectangle; with top 0 and bottom 10 it is 5.
                double threshold = (top + bottom) / 2.0;//区切り値

                E_StateSelecting state = E_StateSelecting.Waiting;

                // The first point becomes a start only if it is strictly above or below the
                // threshold. In the top 0 / bottom 10 example, Z 8 sets nXnext to 10 and Z 3 sets
                // it to 0.
                if (points[nIndicies_new[0]].Z.IsGreaterThan(threshold))
                //開始区間がＡ区間
                {
                    nXnext = bottom;
                    nIp = nIndicies_new[0];
                    state = E_StateSelecting.Selecting;
                }
                else if (points[nIndicies_new[0]].Z.IsLessThan(threshold))
                //開始区間がＢ区間
                {
                    nXnext = top;
                    nIp = nIndicies_new[0];
                    state = E_StateSelecting.Selecting;
                }
                else
                //thresholdの値と等しい（区間に属しない）
                {
                    state = E_StateSelecting.Waiting;
                }

                double nAbs_next = 0;

                // データをＡ区間・Ｂ区間２区分に分けて、その前後を結んで計算直線となる。
                for (int st = 1; st < nIndicies_new.Count; st++)
                {
                    // Each index is handled once. In Selecting, the next index can only close or
                    // drop the current start, so a run always ends at the entry right after its
                    // start in nIndicies_new. The index that closed a run is not reused as a new
                    // start.
                    if (state == E_StateSelecting.Selecting)
                    {
                        // A run is kept when the next point is farther from nXnext than from the
                        // threshold. With nXnext 10 and threshold 5, Z 4 gives 6 > 1 and closes
                        // the run, while Z 9 gives 1 > 4, which is false, so the start is dropped.
                        nAbs_next = points[nIndicies_new[st]].Z;
                        // Z座標とその区間値距離の比較を行う
                        if (Math.Abs(nAbs_next - nXnext).IsGreaterThan(Math.Abs(nAbs_next - threshold)))
                        {
                            // The run is cut from the full point array between point indexes nIp
                            // and nIn, not from the filtered index list.
                            nIn = nIndicies_new[st];
                            PointArray2d p = PointArray2d.FromToPoint(points, nIp, nIn);
                            pList.Add(p);
                            state = E_StateSelecting.Waiting;
                        }
                        else// 区間のデータを見捨てる
                        {
                            // The start is dropped and the following index is tested as a possible
                            // new start.
                            state = E_StateSelecting.Waiting;
                            continue;
                        }
                    }
                    else
                    {
                        // Same classification as for the first point; a value neither greater nor
                        // less than the threshold leaves the state Waiting.
                        nXpre = points[nIndicies_new[st]].Z;
                        if (nXpre.IsGreaterThan(threshold))
                        {
                            nXnext = bottom;
                            nIp = nIndicies_new[st];
                            state = E_StateSelecting.Selecting;
                        }
                        else if (nXpre.IsLessThan(threshold))
                        {
                            nXnext = top;
                            nIp = nIndicies_new[st];
                            state = E_StateSelecting.Selecting;
                        }
                        else
                        {
                            state = E_StateSelecting.Waiting;
                        }
                    }
                }

                // PointArray2dのListを顺にLine2dに計算して、SerializableLine2dのListに戻す
                var ListLine = new List<SerializableLine2d>();
                // Runs are fitted in the order they were found, so list positions 0 and 1 form the
                // first pair.
                foreach (var p in pList)
                {
                    // Runs with fewer than 2 points are skipped without fitting.
                    if (p.Length() >= 2)
                    {
                        var tmpLine = CalcExecute_Line(p);
                        ListLine.Add(tmpLine);
                        // At 202 lines, twice the 101 registered elements, the remaining runs are
                        // ignored.
                        if (202 <= ListLine.Count)
                        {
                            break;
                        }
                    }
                }

                // At least two pairs of lines are required.
                if (ListLine.Count < 4)
                //計算する直線が足りない
                {
                    //LogData
                    string strLogId = @"E0112900";
                    throw new TimsErrorException(strLogId);
                }
                // An unpaired last line is dropped; for example, 7 fitted lines become 6, giving 3
                // elements.
                if (ListLine.Count % 2 == 1)
                {
                    ListLine.RemoveAt(ListLine.Count - 1);
                }

                // After the first completed Execute, the pair count must equal the saved element
                // count, because CalcElementList was trimmed to that size.
                if (CalcEnd && (SaveResultElementCount != ListLine.Count / 2))
                //解析終了後、 計算結果（要素数）は最後以前の結果と異なり、
                {
                    //LogData
                    string strLogId = @"E0121600";
                    throw new TimsErrorException(strLogId);
                }

                return ListLine;
            }
            catch (TimsCalcException tce)
            {
                //処理なので、次階層（呼び出し元）に上げるだけ
                string strLogId = string.Empty;
                // A TimsErrorException raised inside, such as from CalcExecute_Line, is not caught
                // here and keeps its own log id. Only a raw TimsCalcException is wrapped, with an
                // empty id.
                throw new TimsErrorException(strLogId, tce);
            }
        }



        //抽出したIndexの連続性（単調性）を確認する
        private List<int> CutShortInterval(IRPointArray2d oPoints, List<int> oIndexes)
        {
            // Returns a copy of oIndexes unchanged, but only after checking that there are at
            // least 8 indexes and that X moves strictly one way along them. Repeated neighbouring
            // indexes are skipped, and any violation throws TimsErrorException.
            var nIndicies = new List<int>();
            nIndicies.AddRange(oIndexes);

            if (nIndicies.Count < 8)
            {
                //LogData 
                const string strLogId = @"E0112902";
                throw new TimsErrorException(strLogId);
            }

            // Leading repeats are skipped so the direction comes from the first pair of distinct
            // indexes.
            int nInitial = 1;
            for (; nInitial < nIndicies.Count; nInitial++)
            {
                if (nIndicies[nInitial] != nIndicies[nInitial - 1])
                {
                    break;
                }
            }
            bool isUp;

            // A positive X step means rising; zero or negative counts as falling. For X values 1.0
            // then 1.5, every later step must stay above zero.
            if (oPoints[nIndicies[nInitial]].X - oPoints[nIndicies[nInitial - 1]].X > 0)
            {
                isUp = true;
            }
            else
            {
                isUp = false;
            }

            // サンプリングが始まる時、folderDataの最初のデータは対応していない。
            for (int st = nInitial + 1; st < nIndicies.Count; st++)
            {
                if (nIndicies[st] == nIndicies[st - 1])
                    continue;
                // Differences are taken between neighbouring entries of the list, not between
                // consecutive point indexes.
                var temp = oPoints[nIndicies[st]].X - oPoints[nIndicies[st - 1]].X;//差分
                // データが単調でない場合は異常とする。

                if (isUp)//上り
                {

                    if (temp.IsLessEqualZero())
                    {
                        //LogData
                        const string strLogId = @"E0112902";
                        throw new TimsErrorException(strLogId);
                    }
                }
                else//下り
                {
                    if (temp.IsGreaterEqualZero())
                    {
                        //LogData
                        const string strLogId = @"E0112902";
                        throw new TimsErrorException(strLogId);
                    }
                }
            }

            return nIndicies;

        }

        /// <summary>
        /// While CalcEnd is false, this run fixes the element count. Later runs rely on CalcExecute
        /// to reject a different count.
        /// </summary>
        protected override void Execute()
        {
            //計算を行う
            var listLine = CalcExecute();
            //初回計算時、結果の要素数を超える要素を削除する
            if (CalcEnd == false)
            {
                //要素数は削りんだ場合
                ResultElementCount = listLine.Count / 2;
                // Removes the registered elements beyond the result, leaving ResultElementCount of
                // them; with 6 lines, 3 elements remain and 98 are removed.
                CalcElementList.RemoveRange(ResultElementCount, 101 - ResultElementCount);
                //過去繰返数を更新
                SaveResultElementCount = ResultElementCount;
                CalcEnd = true;
            }

            //計算結果を基づいて、各要素を設定し直して
            // 画面描画へのデータを準備する
            SetPitchElement(listLine);
        }


        /// <summary>
        /// Same calculation as Execute, but it never trims CalcElementList or sets CalcEnd, so it
        /// does not fix the element count.
        /// </summary>
        public override void PreCalc()
        {
            //計算を行う
            var listLine = CalcExecute();
            //計算結果を基づいて、各要素を設定し直して
            // 画面描画へのデータを準備する
            SetPitchElement(listLine);
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Expects an even-length list. Each pair (0,1), (2,3) and so on becomes one angle: its
        /// draw info goes to the element at the same position, and its cross point goes to the
        /// shared drawing data.
        /// </summary>
        public void SetPitchElement(List<SerializableLine2d> oListLine)
        {
            // Set before the loops; the element loop reads it as the number of pairs.
            ResultElementCount = oListLine.Count / 2;
            var crossList = new List<IRPoint2d>();
            var drawInfoList = new List<AngleDrawInfo>();
            for (int i = 0; i < oListLine.Count; i += 2)
            {
                // Both angles go through Normal180 before they are compared.
                var a1 = (Angle2d)oListLine[i].Line2d().Angle;
                var a2 = (Angle2d)oListLine[i + 1].Line2d().Angle;
                a1.Normal180();
                a2.Normal180();

                SerializableLine2d thinLine = null;
                SerializableLine2d thickLine = null;

                // Equal angles mean parallel lines with no single cross point, so the pair is
                // rejected.
                if (a1.Angle.IsAngleEqual(a2.Angle))
                {
                    string strLogId = @"E0112901";
                    throw new TimsErrorException(strLogId);
                }

                // The line with the smaller normalised angle is passed as the thin line and the
                // other as the thick one, whatever their order in the list.
                if (a1.Angle.IsLessThan(a2.Angle))
                {
                    thinLine = oListLine[i];
                    thickLine = oListLine[i + 1];
                }
                else
                {
                    thickLine = oListLine[i];
                    thinLine = oListLine[i + 1];
                }

                var drawInfo = new AngleDrawInfo(thinLine, thickLine);

                drawInfoList.Add(drawInfo);
                // Cross points are collected in pair order, matching the order of drawInfoList.
                crossList.Add(drawInfo.CrossPoint.Point2d());
            }

            // 角度の描画データを設定
            for (int i = 0; i < ResultElementCount; i++)
            {
                ((CrossAngleElement)CalcElementList[i]).SetParameter(drawInfoList[i]);
            }

            //共通部品の描画データの設定
            SetParameter(crossList);
        }

        public override void CheckData()
        {
            //親クラスの判定
            base.CheckData();
            //本クラスの判定
            this.LinePitchCalcCond.CheckData();
        }

        /// <summary>
        /// Expects another CalcLinePitch. Any other process type fails the cast with
        /// InvalidCastException after the base part has already been copied.
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // 親クラスの条件をコピーする。
            base.Copy(oBaseContAnaProcess);
            var cObj = ((CalcLinePitch)oBaseContAnaProcess);
            //各条件をコピーする(各条件別コピー)
            this.LinePitchCalcCond.Copy(cObj.LinePitchCalcCond);
        }

        /// <summary>
        /// デフォルト保存
        /// </summary>
        public override void SaveDefault()
        {
            // 親クラスのデフォルト保存
            base.SaveDefault();
            // A fresh default object receives the current conditions and is then saved in place of
            // the stored defaults.
            var oCalcDefaultCalcLinePitchCond = LinePitchDefaultCond.NewDefault();
            //係数条件を代入する
            oCalcDefaultCalcLinePitchCond.RecalcCond.Copy(this.RecalcCond);
            oCalcDefaultCalcLinePitchCond.DisplayCondArray.Copy(this.DisplayCondArray);
            oCalcDefaultCalcLinePitchCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            // 各条件を代入する
            oCalcDefaultCalcLinePitchCond.LinePitchCalcCond.Copy(this.LinePitchCalcCond);
            //計算結果
            for (int i = 0; i < this.ResultElementCount; i++)
            {
                // Only the first ResultElementCount default elements are overwritten; later
                // entries keep their stored values.
                oCalcDefaultCalcLinePitchCond.PitchCrossAngleList[i].Copy(this.CalcElementList[i]);
            }
            foreach (var i in this.ParameterList)
            {
                // Each parameter is copied into the default entry with the same key.
                oCalcDefaultCalcLinePitchCond.ParameterList[i.Key].Copy(i.Value);
            }
            // デフォルトを保存
            oCalcDefaultCalcLinePitchCond.SaveDefault();

        }

        /// <summary>
        /// 係数更新要求判定
        /// </summary>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            //デフォルト条件判定して、更新の必要があれば、
            //判定結果として返す
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // Reached only when the base conditions report no change; obj must be a CalcLinePitch
            // for the cast.
            CalcLinePitch oCalcLinePitch = (CalcLinePitch)obj;
            //直線間距離の計算条件の係数更新要求判定
            if (this.LinePitchCalcCond.RecalcCondCheck(oCalcLinePitch.LinePitchCalcCond))
            {
                return true;
            }
            return false;

        }
        #endregion

        #region implement IHaveLogItem

        /// <summary>
        /// [Menu] 直線間距離計算時 メッセージID
        /// </summary>
        /// <remarks>
        /// MenuWindow
        /// 追加情報登録(解析：直線間計算メニューを開く際の正常ログ):"I0112900"
        /// </remarks>
        public override string InfoLogId
        {
            get { return @"I0112900"; }
        }

        #endregion

        #region implement IHasHelpMap

        /// <summary>
        /// ヘルプマップ ID
        /// 解析：対平行直線傾き計算
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607050100; }
        }

        #endregion

    }
}
