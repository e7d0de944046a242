/*
 * Builds a line element that bisects two line elements the user picks one after another. Picks
 * collect in CalcPointBuffer: AddCalcPoint holds at most two, and IsElementRecall decides which
 * elements may be picked next. Once two are held, PreCalc lists every candidate bisector as a
 * preview clone, and Execute commits the one chosen by SelectIndex. Both go through CalcExecute,
 * which trims each infinite bisector to a finite segment and turns calculation errors into
 * application error ids. The two-element table and the icon are static and shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Calc;
using Brasanor.Selrazo.Calc2d.Calc.Line.Bisector;
using Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint;
using Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Bisector
{
    /// <summary>
    /// 求平分線クラス
    /// </summary>
    [Serializable]
    public class CalcBisector : LineElement, IAICalcTwoElementProcess
    {

        #region IAICalcTwoElementProcess メンバ

        /// <summary>
        /// Shared by every instance, built on the first read of AvailableList and never rebuilt.
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList;

        #endregion

        /// <summary>
        /// ラベル種別取得メソッド
        /// </summary>
        /// <value>ラベル種別</value>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Line;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <date>2014/08/23</date>
        public CalcBisector()
            : base(E_LineParameterType.Absoluteness)
        {
            // Only a Line can be the first pick; the Line-Line pair is the only pairing
            // IsElementRecall accepts for the second pick.
            this.ElementList.Add(E_ElementRecallType.Line);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Line);

        }

        /// <summary>
        /// 要素表示指定
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>データ</value>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new DisplayCondArray(true, true, true, true, false);
            }
        }
        
        /// <summary>
        /// 直線演算UserControl取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>直線演算UserControl</value>
        protected override CreateCondPanel LineCalcCondPanel
        {
            get
            {
                // The panel is made only when the delegate runs, so it picks up whatever
                // LineCalcCond holds at that moment, not at the time this property was read.
                return new CreateCondPanel(() =>
                {
                    var formTemp = new CtlAbsolutenessLineCalcCond();
                    formTemp.InitData(this.LineCalcCond);
                    return formTemp;
                });
            }
        }
        /// <summary>
        /// 演算処理種別取得
        /// </summary>
        /// <date>2014/8/28</date>
        /// <value>演算処理種別</value>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Bisector; }
        }

        /// <summary>
        /// リソースのキー名を取得する
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>リソースのキー名</value>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Bisector"; }
        }

        /// <summary>
        /// アイコン取得
        /// </summary>
        /// <date>2014/8/29</date>
        /// <value>アイコン</value>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 演算処理単位の生成
        /// </summary>
        /// <date>2014/08/28</date>
        /// <returns>演算処理単位</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcBisector();
        }

        /// <summary>
        /// 演算処理座標入力有無の取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>演算処理座標入力有無</value>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 入力の種類の取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>入力の種類</value>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(
                    E_InputType.ElementRecall,
                    false,
                    false,
                    false,
                    false,
                    true);
            }
        }

        /// <summary>
        /// 全要素選択有無の取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>再入力有無</value>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再入力有無の取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>再入力有無</value>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 算出前結果データ表示指定の取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>演算処理座標入力有無</value>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点演算指定の取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>演算処理座標入力有無</value>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細演算有無取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>真偽</value>
        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細算出ON/OFF設定取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>真偽</value>
        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算処理座標入力項目追加
        /// </summary>
        /// <date>2014/08/28</date>
        /// <param name="obj">演算処理座標入力項目</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // With two picks already held, the second is dropped so the new pick takes its place
            // and the first stays; for example [A, B] plus C gives [A, C].
            if (this.CalcPointBuffer.Count == 2)
            {
                this.CalcPointBuffer.RemoveAt(1);
            }
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 要素再呼出判定処理
        /// </summary>
        /// <date>2014/08/28</date>
        /// <before>再分類1</before>
        /// <param name="obj">要素</param>
        /// <returns>真偽</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // With nothing picked yet, only the element's own type is checked against ElementList.
            if (this.CalcPointBuffer.Count == 0)
            {
                return this.ElementList.Contains(obj.ElementRecallType);

            }

            // An element already in the buffer is refused, so one line can't serve as both inputs.
            for (int i = 0; i < this.CalcPointBuffer.Count; i++)
            {
                if (obj.Equals(this.CalcPointBuffer[i].ProcessElement))
                {
                    return false;
                }
            }

            // The key pairs the first pick's type with the candidate's type, so the answer depends
            // on the first pick and not on a possible second one.
            return this.CombinationList.Contains(
                this.CreateKey(
                    this.CalcPointBuffer[0].ElementRecallType,
                    obj.ElementRecallType));

        }

        /// <summary>
        /// 算出結果の出力タイプ
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>算出結果の出力タイプ</value>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 算出情報List
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>List型の算出情報</value>
        [System.Xml.Serialization.XmlIgnore()]
        public override List<string> CalcInfo
        {
            get { return this.CalcPointBuffer.CalcPointInfo(); }
        }

        /// <summary>
        /// 算出方法の変更ON/OFFの取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>算出方法の変更ON/OFFの取得</value>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 算出データ削除ON/OFFの取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>算出データ削除ON/OFFの取得</value>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 確定前演算結果リスト生成
        /// </summary>
        /// <date>2014/08/28</date>
        public override void PreCalc()
        {
            //演算結果リストのクリア
            this.PreResultList.Clear();

            // Each candidate line gets its own clone so the preview list can show all of them;
            // when there is exactly one candidate it is also set on this object, so the result
            // needs no choice.
            List<SerializableLine2d> list = this.CalcExecute();
            foreach (SerializableLine2d parameter in list)
            {
                CalcBisector clone = (CalcBisector)this.Clone();
                clone.SetParameter(parameter);
                this.PreResultList.Add(clone);
            }

            //演算要素に演算結果セット
            if (list.Count == 1)
                this.SetParameter(list[0]);
        }

        /// <summary>
        /// 演算実行可能状況
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>真偽</value>
        public override bool IsExecute
        {
            get
            {
                if (this.CalcPointBuffer.Count == 2)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 平分線の演算
        /// </summary>
        /// <date>2014/08/28</date>
        protected override void Execute()
        {
            List<SerializableLine2d> list = this.CalcExecute();
            // SelectIndex is zero-based, so with two candidates an index of 2 or more has no line
            // and raises the error.
            if (list.Count < this.SelectIndex + 1)
            {
                throw new TimsErrorException("E0112102");
            }
            this.SetParameter(list[this.SelectIndex]);
            // The preview clones are discarded once a result is committed.
            this.PreResultList.Clear();
        }

        /// <summary>
        /// 平分線算出エラー定義値
        /// </summary>
        /// <date>2014/08/28</date>
        /// <returns>平分線の算出値</returns>
        private List<SerializableLine2d> CalcExecute()
        {
            List<SerializableLine2d> reList;
            try
            {
                reList = new List<SerializableLine2d>();
                double distance;
                // The candidate bisectors come back as a list; the loop below turns each one into
                // a segment whatever the count.
                List<Line2d> list = Bisector_LineLine.Calc(
                    ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2Line,
                    ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2Line);

                // Plane points are built from the X and Z coordinates, not X and Y.
                Point2d p1 = new Point2d(
                    ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2StartPoint.X,
                    ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2StartPoint.Z);
                Point2d p2 = new Point2d(
                    ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2EndPoint.X,
                    ((LineElement)this.CalcPointBuffer[0].ProcessElement).Coord2EndPoint.Z);
                Point2d p3 = MidPoint_PointPoint.Calc(p1, p2);
                // The distance from the start point to the midpoint is half the first line's
                // length.
                double distance1 = DistanceCenter_PointPoint.Calc(p1, p3);

                p1 = new Point2d(
                    ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2StartPoint.X,
                    ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2StartPoint.Z);
                p2 = new Point2d(
                    ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2EndPoint.X,
                    ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2EndPoint.Z);
                p3 = MidPoint_PointPoint.Calc(p1, p2);
                // The same half length, measured for the second line.
                double distance2 = DistanceCenter_PointPoint.Calc(p1, p3);

                // The shorter half length sets the segment size: lines of length 10 and 6 give 5
                // and 3, so 3 is used. On a tie distance2 is taken, which has the same value.
                if (JudgeConstant.IsLessThan(distance1, distance2))
                {
                    distance = distance1;
                }
                else
                {
                    distance = distance2;
                }
                foreach (Line2d item in list)
                {
                    // The two ends lie distance times Direction on either side of BasePoint, so
                    // the segment is centred on the base point; with distance 3 they are BasePoint
                    // + 3·Direction and BasePoint − 3·Direction.
                    p1 = new Point2d(
                        item.Direction.X * distance + item.BasePoint.X,
                        item.Direction.Z * distance + item.BasePoint.Z);
                    p2 = new Point2d(
                        item.BasePoint.X - item.Direction.X * distance,
                        item.BasePoint.Z - item.Direction.Z * distance);

                    // The bisector's base point is passed as the third point along with the two
                    // ends.
                    SerializableLine2d parameter = new SerializableLine2d(
                        p1, p2, item.BasePoint);

                    reList.Add(parameter);
                }
            }

            catch (TimsCalcException e)
            {
                // An error code not matched below leaves the id empty, but the exception is still
                // rethrown.
                string errorId = string.Empty;
                if (e.ErrorCode.Equals(CalcLineErrorCode_Bisector.ParallelLine))
                {
                    errorId = "E0112101";
                }
                else if (e.ErrorCode.Equals(CalcPointErrorCode_MidPoint.PointOnLine))
                {
                    errorId = "E0112100";
                }
                // The calculation exception is passed as the inner exception, so its detail is
                // kept.
                throw new TimsErrorException(errorId, e);
            }

            return reList;
        }

        /// <summary>
        /// 操作ガイドパネルに出力する説明文(リソースキー)
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>操作ガイドパネルに出力する説明文(リソースキー)</value>
        public override String ExplanationResKey
        {
            get
            {
                // The guide text follows the number of picks: none, one, or two and more.
                if (this.CalcPointBuffer.Count == 0)
                {
                    return "Res_SelectFirstElement";
                }
                if (this.CalcPointBuffer.Count == 1)
                {
                    return "Res_SelectSecondElement";
                }
                return "Res_SelectPluralElement";
            }
        }

        /// <summary>
        /// リソースのキー名を取得する
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>リソースのキー名</value>
        public override string InfoLogId
        {
            get { return "I0112100"; }
        }

        /// <summary>
        /// 演算実行メソッドの取得
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>演算実行メソッド</value>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        #region IAICalcTwoElementProcess メンバ

        /// <summary>
        /// AI情報
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>AI情報</value>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // The table is made on first access and then reused by every instance, holding the
                // single Line-Line pair.
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();
                    moAvailableList.Add(
                        E_ElementRecallType.Line,
                        E_ElementRecallType.Line);
                }

                return moAvailableList;
            }
        }

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        /// <date>2014/08/28</date>
        /// <value>ヘルプマップID</value>
        public override int HelpMapId
        {
            get
            {
                return 1607030600;
            }
        }

        #endregion
        /// <summary>
        /// Loaded once for the class from a resource named CalcBisector.ico that sits beside this
        /// type in its assembly, and returned by the Icon property.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcBisector), "CalcBisector.ico");
    }
}
