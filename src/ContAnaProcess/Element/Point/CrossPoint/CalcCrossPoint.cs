/*
 * Measures the intersection point of two picked elements: line–line, line–circle, line–ellipse or
 * circle–circle. IsElementRecall accepts or rejects each pick, and AddCalcPoint stores it in
 * CalcPointBuffer, which holds at most two entries. PreCalc works out every candidate intersection
 * and puts one clone per candidate in PreResultList so the user can choose. Execute recalculates
 * and keeps the candidate at SelectIndex. ResultAngle stores the direction from the curved
 * element's centre to the first candidate. Once ProcessExecute has marked that angle as set, a
 * later two-point result is reordered to match, so the same SelectIndex keeps choosing the same
 * side.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CrossPoint
{
    /// <summary>
    /// 交点計測Class
    /// </summary>
    [Serializable]
    public class CalcCrossPoint : PointElement, IAICalcTwoElementProcess
    {
        #region ConstOrMemberVariable

        /// <summary>
        /// 点と点の交点
        /// </summary>
        private const int CROSS_POINT_POINT_AND_POINT = 1;

        /// <summary>
        /// 逆転する要素数
        /// </summary>
        private const int REVERSE_COUNT = 2;

        /// <summary>
        /// 交点候補の開始インデックス
        /// </summary>
        private const int START_INDEX = 0;

        /// <summary>
        /// 共通的な角度情報格納クラス
        /// </summary>
        [NonSerialized]
        private Angle2dInfo moResultAngle = new Angle2dInfo();

        /// <summary>
        /// 点組み合わせリスト
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList;

        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCrossPoint), "CalcCrossPoint.ico");

        #endregion

        #region Copy

        /// <summary>
        /// プロセスをコピーするメソッド。
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元のプロセス</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            CalcCrossPoint oProcess = (CalcCrossPoint)oBaseContAnaProcess;

            // The reference angle is copied after the base data, so a copied process orders its
            // two candidates the same way as the source.
            this.ResultAngle.Copy(oProcess.ResultAngle);
        }

        #endregion

        #region Property

        /// <summary>
        /// 共通的な角度情報格納クラス
        /// </summary>
        [XmlElement(ElementName = "ResultAngle")]
        public Angle2dInfo ResultAngle
        {
            get { return moResultAngle; }
            set { moResultAngle = value; }
        }

        /// <summary>交点ラベル</summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Point; }
        }

        #endregion

        #region Method

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CalcCrossPoint()
            : base(E_PointParameterType.Absoluteness)
        {
            // ElementList holds the types allowed as the first pick. The combination pairs added
            // below limit what may be picked second, counted from the first pick's type.
            this.ElementList.Add(E_ElementRecallType.Line);
            this.ElementList.Add(E_ElementRecallType.Circle);
            this.ElementList.Add(E_ElementRecallType.Ellipse);

            // 交点組み合わせ
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Line);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
            this.AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
        }

        #endregion

        #region Override

        /// <summary>
        /// 使用できる要素の順番と表示有無
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new DisplayCondArray(true, true, true, false, false);
            }
        }

        /// <summary>
        /// 子Class情報
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.CrossPoint; }
        }

        /// <summary>
        /// 要素計測動作のリソースキー文字列
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_CrossPoint"; }
        }

        /// <summary>
        /// 要素計測動作を示すアイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// インスタンスを作成して返す。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcCrossPoint();
        }

        /// <summary>
        /// 座標選択可能
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 座標決定方法
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
            }
        }

        /// <summary>
        /// 全指定可能か
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 手動再計算ボタンを使用可能か。
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果表示の実行前の表示可否。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点の表示可否
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細がある計測か
        /// </summary>
        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細状態
        /// </summary>
        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 座標計測リストに格納。
        /// </summary>
        /// <param name="obj">追加するObject</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // 2要素選択済みなら2番目を入れ替える
            if (CalcPointBuffer.Count == 2)
            {
                // When two elements are already picked, the new one replaces the second and the
                // first is kept. For example, buffer [A, B] plus pick C gives [A, C].
                CalcPointBuffer.RemoveAt(1);
            }
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// ElementRecallで選択できる画像要素か。
        /// 共通座標選択以外のもので、Elementを取得する場合、これを利用
        /// </summary>
        /// <param name="obj">呼び出した状態</param>
        /// <returns>trueならOK</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // CalcPointInputの一番最初。
            if (CalcPointBuffer.Count == 0)
            {
                // An empty buffer means this is the first pick, so only the type has to be one of
                // Line, Circle or Ellipse.
                return this.ElementList.Contains(obj.ElementRecallType);
            }
            else
            {
                // 同一プロセスの取得不可と言う事。
                for (int i = 0; i < CalcPointBuffer.Count; ++i)
                {
                    // 同一要素は選択不可
                    if (obj.Equals(CalcPointBuffer[i].ProcessElement))
                    {
                        // An element already in the buffer is refused, so an element can't be
                        // intersected with itself. Other picks must then form a registered pair
                        // with the first pick's type.
                        return false;
                    }
                }

                // 最初の要素との組み合わせが可能か判定する
                return this.CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
            }
        }

        /// <summary>
        /// 結果計算領域表示の出力種類を決定
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 共通座標範囲の計算式情報
        /// </summary>
        [XmlIgnore]
        public override List<string> CalcInfo
        {
            get
            {
                return CalcPointBuffer.CalcPointInfo();
            }
        }

        /// <summary>
        /// 二つの条件設定メニューが存在するInputは、trueを返す。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計測値削除メニューを含むプロセス
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 座標計測を終えているか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // 2要素が選択されていたら、計測可能と判断
                if (CalcPointBuffer.Count == 2)
                {
                    // A calculation can run only once exactly two elements are in the buffer.
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 計算前に交点候補を求める
        /// </summary>
        public override void PreCalc()
        {
            // Old candidates are cleared first so points from an earlier pair don't stay in the
            // list.
            this.PreResultList.Clear();
            List<Point2d> oList = new List<Point2d>();
            // CalcExecute throws TimsErrorException for parallel lines, no intersection or a
            // shared centre, and PreCalc lets that exception through.
            oList = CalcExecute();

            foreach (IRPoint2d midPoint in oList)
            {
                // Each candidate becomes its own clone that holds that point, so the candidates
                // can be shown and chosen one by one.
                CalcCrossPoint newPoint = (CalcCrossPoint)this.Clone();
                newPoint.SetParameter(midPoint);
                this.PreResultList.Add(newPoint);
            }

            // With exactly one intersection there is nothing to choose, so this process takes the
            // point directly.
            if (oList.Count == 1)
            {
                this.SetParameter(oList[0]);
            }
        }

        /// <summary>
        /// 交点計算
        /// </summary>
        /// <returns>交点</returns>
        private List<Point2d> CalcExecute()
        {
            try
            {
                List<Point2d> oList = null;
                // For line–line this stays null, which skips the angle ordering below.
                IRPoint2d oCenterPoint = null;

                // 要素の種別
                string key = ((E_ElementRecallType)CalcPointBuffer[0].ElementRecallType).ToString()
                            + ((E_ElementRecallType)CalcPointBuffer[1].ElementRecallType).ToString();
                // The key joins the enum names of the two picks in the order they were picked. For
                // example, Circle then Line gives "CircleLine". That case swaps the buffer indices
                // so the library always gets the line first.
                switch (key)
                {
                    case "LineLine":
                        {
                            IRPoint2d point = CrossPoint_LineLine.Calc(
                                                     ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line,
                                                     ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);

                            if (point != null)
                            {
                                oList = new List<Point2d>();
                                oList.Add((Point2d)point);
                            }

                            break;
                        }
                    case "LineCircle":
                        {
                            oList = CrossPoint_LineCircle.Calc(
                                          ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line,
                                          ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                            // The centre of the curved element is the origin of the reference
                            // direction used to order the candidates.
                            oCenterPoint = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;

                            break;
                        }
                    case "CircleLine":
                        {
                            oList = CrossPoint_LineCircle.Calc(
                                          ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line,
                                          ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                            oCenterPoint = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;

                            break;
                        }
                    case "LineEllipse":
                        {
                            oList = CrossPoint_LineEllipse.Calc(
                                          ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line,
                                          ((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse);
                            oCenterPoint = ((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint;

                            break;
                        }
                    case "EllipseLine":
                        {
                            oList = CrossPoint_LineEllipse.Calc(
                                          ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line,
                                          ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse);
                            oCenterPoint = ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint;

                            break;
                        }
                    case "CircleCircle":
                        {
                            oList = CrossPoint_CircleCircle.Calc(
                                          ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle,
                                          ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                            // For two circles, the centre of the first picked circle is the
                            // origin.
                            oCenterPoint = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                            break;
                        }
                }

                if (oCenterPoint != null)
                {
                    // The direction runs from the centre to the candidate now first in the list.
                    // Its angle is normalised before it is compared with the stored reference.
                    Vector2d oVector = new Vector2d(oCenterPoint, oList[START_INDEX]);
                    Angle2d oAngle = new Angle2d(oVector.AngleNormal360());
                    // Until ProcessExecute sets IsSetAngle, each calculation overwrites the
                    // reference. After that, the reference stays fixed and only the result order
                    // is adjusted.
                    if (!ResultAngle.IsSetAngle)
                    {// 初回のみ
                        ResultAngle.Angle2d = oAngle;
                    }
                    else
                    {// 2回目以後の順番に合わせる。
                        // Example: a reference of 0.5 and a new first-candidate angle of 4.0
                        // differ by 3.5, which is more than π, so the first two entries are
                        // swapped.
                        ReverseResultList(oList, oAngle);
                    }
                }

                return oList;
            }
            catch (TimsCalcException oCalcException)
            {
                string strErrorId = string.Empty;
                // 各計算処理ごとのエラーコードの確認
                if (oCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.ParallelLine))
                {
                    // Each Calc2d error code is turned into this application's error id, and that
                    // id goes into the thrown TimsErrorException.
                    strErrorId = "E0110900";  // 平行線エラー発生
                }
                else if (oCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.NoCrossPoint))
                {
                    strErrorId = "E0110901";  // 交点なしエラー発生
                }
                else if (oCalcException.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.SameCenterPoint))
                {
                    strErrorId = "E0110902";  // 共通中心点エラー発生
                }

                // The original calculation exception is kept as the inner exception.
                throw new TimsErrorException(strErrorId, oCalcException);
            }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void Execute()
        {
            List<Point2d> oList = CalcExecute();

            // SelectIndex must point at an existing candidate. For example, index 1 with only one
            // intersection throws E0110903.
            if (oList.Count < this.SelectIndex + 1)
            {
                throw new TimsErrorException("E0110903");
            }

            // The chosen candidate becomes this process's result. The preview candidates are then
            // dropped because they were only needed for progress display.
            this.SetParameter(oList[this.SelectIndex]);

            // 計測経過報告表示用に利用した交点群を削除する。
            this.PreResultList.Clear();
        }

        /// <summary>
        /// 計測処理の実行
        /// </summary>
        public override void ProcessExecute()
        {
            // The flag is set only after the base run finishes without throwing. From then on,
            // CalcExecute keeps the stored reference angle and only reorders results against it.
            base.ProcessExecute();

            // 角度設定済み
            ResultAngle.IsSetAngle = true;
        }

        /// <summary>
        /// 結果リストを入れ替えても良い場合は入れ替える
        /// </summary>
        /// <param name="oList">結果リスト</param>
        /// <param name="oAngle">角度情報</param>
        private void ReverseResultList(List<Point2d> oList, Angle2d oAngle)
        {
            // 結果逆転タイミング以外は逆転不要なため。
            if (!IsResultReverse(oList.Count, oAngle))
            {
                return;
            }

            // This swaps entries 0 and 1. Two-entry results are the only ones that get here,
            // because a single result returns early.
            oList.Reverse(START_INDEX, REVERSE_COUNT);
        }

        /// <summary>
        /// 結果リストを逆転すべきかを判定する
        /// </summary>
        /// <param name="iCount">結果リスト数 このリストは 2 以下</param>
        /// <param name="oAngle">Angle2d</param>
        /// <returns>逆転すべきならtrue、不要ならfalse</returns>
        private bool IsResultReverse(int iCount, Angle2d oAngle)
        {
            // 交点が1つの場合
            if (iCount == 1)
            {
                // A single intersection has no alternative order.
                return false;
            }

            // 角度差がπ以下の場合
            if (JudgeConstant.IsLessEqual(Math.Abs(ResultAngle.Angle2d.Angle - oAngle.Angle), Math.PI))
            {
                // The angle difference is compared with a tolerance. A difference up to π keeps
                // the current order, and a larger one asks for a swap.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 手動再計算前処理
        /// </summary>
        public override void BeforeManualRecalc()
        {
            // Clearing the flag makes the next calculation take a new reference direction instead
            // of reordering against the old one.
            ResultAngle.IsSetAngle = false;
        }

        /// <summary>
        /// 計測を行う為の説明文字列
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                if (CalcPointBuffer.Count == 0)
                {
                    // This prompt is shown before any element is picked.
                    return "Res_SelectFirstElement";
                }
                else if (CalcPointBuffer.Count == 1 || PreResultList.Count < 2)
                {
                    // This prompt is shown after one pick, and also after two picks that gave
                    // fewer than two candidates.
                    return "Res_SelectSecondElement";
                }
                else
                {
                    // Two picks with two or more candidates ask the user to choose among the
                    // candidates.
                    return "Res_SelectPluralElement";
                }
            }
        }

        /// <summary>
        /// 情報ログID "I0110900" 
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0110900"; }
        }

        /// <summary>
        /// 原点補正移動の適用対象ではないことを示す
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 点組み合わせリスト
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // The list is static and built on first access, so all instances share it. It
                // holds the same four type pairs that the constructor registers.
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Line);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
                }

                return moAvailableList;
            }
        }

        /// <summary>
        /// ヘルプIDを返します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607021000;
            }
        }

        /// <summary>
        /// VersionInfo更新
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            // 旧バージョンのファイルで準備状態の場合
            bool isOldVersion = oVersionInfo.IsOld(E_DocumentVersion.TIMSOne181);
            // Recalculation happens only for documents older than TIMSOne181 that are still in the
            // Preparation state.
            if (isOldVersion
                && ContAnaManager.DataCondition == E_DataCondition.Preparation)
            {
                // 交点位置を再計算する
                try
                {
                    // ProcessExecute also sets IsSetAngle. A calculation error is swallowed so the
                    // version update still completes when the pair no longer intersects.
                    this.ProcessExecute();
                }
                catch (TimsErrorException) 
                { 
                // 計算エラーは無視する
                }
            }
        }
        #endregion
    }
}
