/*
 * Computes the shortest distance between two picked elements for three pairings, point–circle,
 * line–circle and circle–circle, and gives the end points of the dimension line that shows it. The
 * constructor registers which element types may be picked first (ElementList) and which
 * first/second type pairs are allowed (CombinationList); IsElementRecall checks a candidate
 * against these, and AddCalcPoint fills CalcPointBuffer, which holds at most two entries. Once two
 * entries are held, IsExecute turns true and Execute chooses a case from the two type names in
 * buffer order. Each case gets the length from a Calc2d distance routine and the two end points
 * from the helper methods, then passes all three to SetParameter. AvailableList offers the same
 * three pairs through one static list that every instance shares.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceShort
{
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
    using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
    using System;
    using System.Xml.Serialization;
    using Calc2d = Brasanor.Selrazo.Calc2d;
    using ContAnaOpe = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
    using ContAnaResult = Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
    using ContAnaDisplayArray = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

    /// <summary>
    /// 距離(近似)計算処理
    /// </summary>
    [Serializable]
    public class CalcDistanceShort : DistanceElement, IAICalcTwoElementProcess
    {
        /// <summary>
        /// AIList
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList = null;
        #region Init

        /// <summary>
        /// Makes the element label use the Distance label kind.
        /// </summary>
        public override ContAnaOpe.ElementLabelNameCond.E_Type LabelType
        {
            get { return ContAnaOpe.ElementLabelNameCond.E_Type.Distance; }
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CalcDistanceShort()
            : base(E_DistanceParameterType.Distance)
        {


            // 要素リストの追加
            this.ElementList.Add(E_ElementRecallType.Point);

            // IsElementRecall reads ElementList only while the buffer is empty, so a point or a
            // line is accepted as the first pick even though each pairs only with a circle.
            this.ElementList.Add(E_ElementRecallType.Line);

            this.ElementList.Add(E_ElementRecallType.Circle);

            // 組み合わせ指定
            this.AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);

            // IsElementRecall checks each later pick against these pairs, keyed by the first
            // buffer entry's type and the candidate's type. For example, a first pick of Line and
            // a candidate Circle matches this pair.
            this.AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);

            this.AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
        }
        #endregion

        #region Property
        /// <summary>
        /// 表示可能かを取得します。
        /// </summary>
        protected override ContAnaDisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // All five display flags are off, so none of this element's display parts are
                // offered.
                return new ContAnaDisplayArray.DisplayCondArray(false, false, false, false, false);
            }
        }

        #region IContAnaProcess メンバ

        /// <summary>
        /// プログラム種別出力処理
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.DistanceShort;
            }
        }

        /// <summary>
        /// プログラム名称取得処理
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                // Resource key used to look up the process name shown to the user.
                return "Res_DistanceShort";
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            get
            {
                return moIcon;
            }
        }

        /// <summary>
        /// 新規プログラムを取得します。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance with an empty buffer and the lists that the constructor
            // registers.
            return new CalcDistanceShort();
        }

        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override ContAna.CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get
            {
                // Input comes from picking existing elements (ElementRecall), not from entering
                // coordinates.
                return new ContAna.CalcPointInput.InputTypeInfo(ContAna.CalcPointInput.E_InputType.ElementRecall,
                    false, false, false, false, true);
            }
        }

        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        public override bool EnabledReentry
        {
            get { return false; }
        }

        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        public override bool VisibleOrigin
        {
            get { return false; }
        }

        public override bool IsDetail
        {
            get { return false; }
        }

        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// Keeps the buffer at two entries or fewer. When it is full, the second entry is replaced
        /// and the first is kept. For example, [A, B] plus C gives [A, C].
        /// </summary>
        public override void AddCalcPoint(ContAna.CalcPointInput.CalcPointInputTypeResult obj)
        {
            if (this.CalcPointBuffer.Count == 2)
            {
                CalcPointBuffer.RemoveAt(1);
            }
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// The first pick is accepted only if its type is in ElementList. A later pick is refused
        /// if that element is already in the buffer, so an element cannot be paired with itself.
        /// Otherwise the pick is accepted only if the pair (type of buffer[0], candidate type) is
        /// registered. Because buffer[0] is always the key, replacing the second pick is checked
        /// against the same first element.
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            if (this.CalcPointBuffer.Count == 0)
            {
                return this.ElementList.Contains(obj.ElementRecallType);
            }

            for (int i = 0; i < this.CalcPointBuffer.Count; ++i)
            {
                if (((Object)obj).Equals(this.CalcPointBuffer[i].ProcessElement))
                {
                    return false;
                }
            }

            // A later pick is allowed only if the pair (type of buffer[0], candidate type) is
            // registered. For example, a line in slot 0 with a circle candidate passes, but with a
            // point candidate it fails.
            return this.CombinationList.Contains(this.CreateKey(this.CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
        }

        #region ResultOutputType
        /// <summary>
        /// 演算結果出力タイプを取得します。
        /// </summary>
        public override ContAnaResult.E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return ContAnaResult.E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion

        #region CalcInfo
        /// <summary>
        /// 演算データリストを取得・設定します。
        /// </summary>
        [XmlIgnore]
        public override List<string> CalcInfo
        {
            get
            {
                // Built from the buffer on each read and not stored, which is why it is excluded
                // from XML.
                return this.CalcPointBuffer.CalcPointInfo();
            }
        }
        #endregion

        #region IsChangeCalcCondMenu
        /// <summary>
        /// 演算用設定変更メニュー有効か取得します。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region IsDeleteCalcDataMenu
        /// <summary>
        /// 演算データ削除メニュー有効か取得します。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region IsExecute
        /// <summary>
        /// 計算処理を実施可能かどうか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Runs only with exactly two entries, which is the number Execute indexes.
                if (CalcPointBuffer.Count == 2)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #endregion
        #endregion

        #region processresult


        #region PointOnPoint

        /// <summary>
        /// 間違った点指定してはいないかチェック
        /// </summary>
        /// <param name="oStartPoint">1つ目の要素の座標</param>
        /// <param name="oEndPoint">2つ目の要素の座標</param>
        private void CheckPointOnPoint(IRPoint2d oStartPoint, IRPoint2d oEndPoint)
        {
            // Throws TimsErrorException E0113100 when the two points coincide within
            // JudgeConstant's zero tolerance. This rejects a point at a circle's centre, or two
            // circles sharing a centre, because the calculations below take a direction from one
            // point to the other.
            var lenth = oStartPoint.Distance(oEndPoint);
            if (JudgeConstant.IsZero(lenth))
                throw new TimsErrorException("E0113100");

        }
        #endregion

        /// <summary>
        /// Checks that the point is not the circle's centre, then keeps the first two points
        /// returned by CalcDimensionLineFootPointCircle as the dimension-line ends.
        /// </summary>
        private List<IRPoint2d> CalcDimensionLineFootDSPointCircle(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            this.CheckPointOnPoint(oPoint, oCircle.CenterPoint);
            var points = this.CalcDimensionLineFootPointCircle(oPoint, oCircle);
            return new List<IRPoint2d>(2) {points[0], points[1]};

        }

        /// <summary>
        /// Rejects concentric circles first. It then calls the base helper twice, centre 1 against
        /// circle 2 and centre 2 against circle 1, and keeps element [1] of each result, so one end
        /// point comes from each circle.
        /// </summary>
        private List<IRPoint2d> CalcDimensionLineFootDSCircleCircle(IRCircle2d oCircle1, IRCircle2d oCircle2)
        {
            this.CheckPointOnPoint(oCircle1.CenterPoint, oCircle2.CenterPoint);
            var point1 = this.CalcDimensionLineFootPointCircle(oCircle1.CenterPoint, oCircle2);
            var point2 = this.CalcDimensionLineFootPointCircle(oCircle2.CenterPoint, oCircle1);
            return new List<IRPoint2d>(2) {point1[1], point2[1]};
        }



        #region TheoryResult

        /// <summary>
        /// The case key is built from the enum names in buffer order; for example, Line then Circle
        /// gives "LineCircle". The method relies on IsExecute's two entries. A pair with no case
        /// leaves points empty, so points[0] at SetParameter throws ArgumentOutOfRangeException.
        /// </summary>
        protected override void Execute()
        {
            double dLenth = 0;
            List<IRPoint2d> points = new List<IRPoint2d>(2);
            switch (this.CalcPointBuffer[0].ElementRecallType.ToString() +
                    this.CalcPointBuffer[1].ElementRecallType.ToString())
            {
                case "PointCircle":/*点−円*/
                    // For a point, the entry's ElementPoint is used; for lines and circles, the
                    // geometry comes from the cast ProcessElement.
                    dLenth =
                        Calc2d.Calc.Distance.DistanceDS.DistanceShort_PointCircle.Calc(
                            (CalcPointBuffer[0].ElementPoint),
                            ((CircleElement) this.CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    // Also throws E0113100 when the point lies at the circle's centre.
                    points = this.CalcDimensionLineFootDSPointCircle(CalcPointBuffer[0].ElementPoint,
                        ((CircleElement) CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    break;
                case "LineCircle":
                    dLenth =
                        Calc2d.Calc.Distance.DistanceDS.DistanceShort_LineCircle.Calc(
                            ((LineElement) this.CalcPointBuffer[0].ProcessElement).Coord2Line,
                            ((CircleElement) this.CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    // Drops a perpendicular from the circle's centre onto the line; the nearest
                    // points of line and circle lie on it. The case is then solved as point–circle
                    // using this foot. If the line passes through the centre, the foot equals the
                    // centre, and CheckPointOnPoint throws E0113100.
                    var point = Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine
                        .CalcWithoutZeroCheck(((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint,
                            ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
                    points = this.CalcDimensionLineFootDSPointCircle(point,
                        ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    break;
                // Mirror of "PointCircle" with the buffer indices swapped, so the result does not
                // depend on pick order.
                case "CirclePoint":
                    dLenth =
                        Calc2d.Calc.Distance.DistanceDS.DistanceShort_PointCircle.Calc(
                            (CalcPointBuffer[1].ElementPoint),
                            ((CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    points = this.CalcDimensionLineFootDSPointCircle(CalcPointBuffer[1].ElementPoint,
                        ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    break;
                // Mirror of "LineCircle", with the circle in slot 0 and the line in slot 1.
                case "CircleLine":
                    dLenth =
                        Calc2d.Calc.Distance.DistanceDS.DistanceShort_LineCircle.Calc(
                            ((LineElement)this.CalcPointBuffer[1].ProcessElement).Coord2Line,
                            ((CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    var point2 = Calc2d.Calc.Point.PerpendicularFoot.PerpendicularFoot_PointLine
                        .CalcWithoutZeroCheck(((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint,
                            ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
                    points = this.CalcDimensionLineFootDSPointCircle(point2,
                        ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                    break;
                case "CircleCircle":
                    dLenth =
                        Calc2d.Calc.Distance.DistanceDS.DistanceShort_CircleCircle.Calc(
                            (((CircleElement)this.CalcPointBuffer[0].ProcessElement).Coord2Circle),
                            ((CircleElement)this.CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    // Throws E0113100 for concentric circles before any end point is computed.
                    points = this.CalcDimensionLineFootDSCircleCircle(
                        ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle,
                        ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                    break;
            }
            // Stores both dimension-line ends and the distance as this element's result.
            this.SetParameter(points[0], points[1], dLenth);
        }

        #endregion
        #endregion

        #region prompt

        #region Override


        /// <summary>
        /// 説明文定義キーを取得します。
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The prompt switches to asking for the second element as soon as one input is
                // counted.
                if (1 <= this.CalcPointBuffer.CalcPointCount)
                {
                    return "Res_SelectSecondElement";
                }
                else
                {
                    return "Res_SelectFirstElement";
                }
            }
        }

        /// <summary>
        /// 情報ログメッセージIDを取得します。
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                // Message ID written to the information log for this process.
                return "I0113100";
            }
        }
        #endregion

        #endregion

        #region processFormFixed
        /// <summary>
        /// 処理内部の図形が固定表示かを取得します。
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region AI(手動傾斜状態)
        /// <summary>
        /// AIでの条件を提供します。
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // Built on the first read only; after that, every instance returns the same static
                // list. It holds the same three pairs that the constructor registers in
                // CombinationList.
                if (moAvailableList == null)
                {
                    // 複数存在するのでここで定義
                    moAvailableList = new CalcAITwoElementAvailableList();

                    // 点と円
                    moAvailableList.Add(E_ElementRecallType.Point,
                        E_ElementRecallType.Circle);

                    // 直線と円
                    moAvailableList.Add(E_ElementRecallType.Line,
                        E_ElementRecallType.Circle);

                    // 円と円
                    moAvailableList.Add(E_ElementRecallType.Circle,
                        E_ElementRecallType.Circle);


                }

                return moAvailableList;
            }
        }
        #endregion

        #region ContAnaProcessHelp

        /// <summary>
        /// ヘルプ画面のマップＩＤを返します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                // Help screen map ID for this process.
                return 1607060200;
            }
        }
        #endregion

        #region 著者定義
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcDistanceShort), "CalcDistanceShort.ico");
        #endregion

    }
}
