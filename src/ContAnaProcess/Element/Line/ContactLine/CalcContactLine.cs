/*
 * Computes tangent lines from two picked elements, a point and a circle or two circles, and keeps
 * one of them as this line element's result. Picks collect in CalcPointBuffer through AddCalcPoint
 * after IsElementRecall filters them. CalcExecute then dispatches on the pair of element types to
 * the point-circle or circle-circle helper, which turns contact points from the Calc2d library
 * into candidate lines. PreCalc wraps every candidate in a cloned process for the user to choose
 * from, while Execute applies the candidate at SelectIndex. ResultAngle stores the direction from
 * a circle center to the first candidate; once ProcessExecute marks it set, later calculations
 * swap the first two candidates when the new direction differs from it by more than π, until
 * BeforeManualRecalc clears the mark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Calc2d = Brasanor.Selrazo.Calc2d;
using TimsExceptions = Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using VerInfo = Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.Document.Elements;
using ElementLabelName = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ContactLine
{
    /// <summary>
    /// Implements IAICalcTwoElementProcess, whose element pairs are exposed through AvailableList.
    /// </summary>
    [Serializable()]
    public class CalcContactLine : LineElement, Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement.IAICalcTwoElementProcess
    {
        #region 定数

        /// <summary>
        /// Candidate line counts: the circle-circle helper yields 1, 2, 3 or 4 lines and the
        /// point-circle helper yields 2. IsResultReverse leaves lists of 1, 3 and 4 lines in their
        /// order, so only 2-line lists are ever reordered.
        /// </summary>
        private const int CONTACT_LINE_INTERNAL_CONTACT = 1;
        private const int CONTACT_LINE_CIRCLE_AND_POINT = 2;
        private const int CONTACT_LINE_INTERSECTION = 2;
        private const int CONTACT_LINE_EXTERNAL_CONTACT = 3;
        private const int CONTACT_LINE_SEPARATED = 4;
        /// <summary>
        /// Used as Reverse(START_INDEX, REVERSE_COUNT), which swaps only the first two candidates,
        /// e.g. [A, B] becomes [B, A].
        /// </summary>
        private const int REVERSE_COUNT = 2;
        private const int START_INDEX = 0;

        #endregion

        /// <summary>
        /// Static, so it is built once on first access to AvailableList and then shared by every
        /// instance.
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList;

        /// <summary>
        /// The source must be a CalcContactLine, or the cast throws. The base members are copied
        /// first and the stored result direction after them.
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            CalcContactLine oLine = (CalcContactLine)oBaseContAnaProcess;
            ResultAngle.Copy(oLine.ResultAngle);
        }

        /// <summary>
        /// The XML serializer writes the direction through this property, even though binary
        /// serialization skips the backing field.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ResultAngle")]
        public Angle2dInfo ResultAngle
        {
            get { return this.moResultAngle; }
            set { moResultAngle = value; }
        }

        /// <summary>
        /// Excluded from binary serialization, so after a binary round trip the direction comes
        /// only from whatever the XML path or Copy restores.
        /// </summary>
        [NonSerialized]
        // ReSharper disable once InconsistentNaming
        private Angle2dInfo moResultAngle = new Angle2dInfo();

        public override ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelName.ElementLabelNameCond.E_Type.Line; }
        }

        // Constructor
        public CalcContactLine()
            : base(E_LineParameterType.Absoluteness)
        {
            // Point and Circle are the only types accepted as a first pick. The combinations list
            // the pairs that IsElementRecall checks for the second pick.
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
        }

        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, true, false); }
        }

        protected override CreateCondPanel LineCalcCondPanel
        {
            get
            {
                // The panel is built only when the factory is invoked, and it is initialised from
                // the current LineCalcCond at that moment.
                return new CreateCondPanel(() =>
                {
                    CtlAbsolutenessLineCalcCond ctl = new CtlAbsolutenessLineCalcCond();
                    ctl.InitData(LineCalcCond);
                    return ctl;
                });
            }
        }

        /// <summary>
        /// 演算装置プロセス種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.ContactLine; }
        }

        /// <summary>
        /// 演算装置パフォーマンス参照キー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ContactLine"; }
        }

        /// <summary>
        /// ContAnaProcessのアイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 新しいオブジェクトを作成する
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcContactLine();
        }

        /// <summary>
        /// 計算点入力が使用出来るかどうかを取得
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true); }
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

        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Holds at most two picks. When the buffer is full, the second pick is replaced and
            // the first stays fixed, e.g. [P, C1] plus C2 gives [P, C2].
            if (this.CalcPointBuffer.Count == CONSTANT.TWO)
            {
                this.CalcPointBuffer.RemoveAt(CONSTANT.INDEX_1);
            }

            CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // With no picks yet, any element whose type is in ElementList is accepted.
            if (CalcPointBuffer.Count == CONSTANT.EMPTY)
            {
                return ElementList.Contains(obj.ElementRecallType);
            }

            // An element that is already buffered is refused, so the same circle cannot be picked
            // twice.
            for (int cnt = CONSTANT.INDEX_0; cnt < CalcPointBuffer.Count; cnt++)
            {
                if (obj.Equals(CalcPointBuffer[cnt].ProcessElement))
                {
                    return false;
                }
            }

            // The key is built from the first pick's type and the candidate's type, so the second
            // pick is judged only against the first.
            return CombinationList.Contains(CreateKey(CalcPointBuffer[CONSTANT.INDEX_0].ElementRecallType, obj.ElementRecallType));
        }

        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        #region 計算情報、計算条件、計算データ

        [System.Xml.Serialization.XmlIgnore]
        public override List<string> CalcInfo
        {
            // Describes the buffered picks, not the calculated result.
            get { return this.CalcPointBuffer.CalcPointInfo(); }
        }

        #region 再演算ボタン→方向に変化のある点を選びおしても無効かどうか

        /// <summary>
        /// 計算条件変更を実行できるかどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算データ初期化を実行できるかどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 再演算を実行できるかどうか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Recalculation needs both picks, because CalcExecute reads buffer entries 0 and
                // 1.
                if (this.CalcPointBuffer.Count == CONSTANT.TWO)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #endregion

        #region 動的部品化
        /// <summary>
        /// プロセス中に入力された情報から結果候補を作成する
        /// </summary>
        public override void PreCalc()
        {
            // Candidates from a previous call are dropped before new ones are built.
            this.PreResultList.Clear();
            List<SerializableLine2d> oSerializableLine2dList = CalcExecute();
            foreach (SerializableLine2d oElement in oSerializableLine2dList)
            {
                // Each candidate is a clone of this process carrying one tangent line, so choosing
                // a candidate does not alter the others.
                CalcContactLine oLine = (CalcContactLine)Clone();
                oLine.SetParameter(oElement);
                this.PreResultList.Add(oLine);
            }

            // 計算結果が1つだけの場合
            if (oSerializableLine2dList.Count == CONSTANT.RESULT_COUNT_1)
            {
                // With a single candidate there is nothing to choose, so this process takes it
                // directly.
                SetParameter(oSerializableLine2dList[CONSTANT.INDEX_0]);
            }
        }

        /// <summary>
        /// 接線作成演算実行
        /// </summary>
        private List<SerializableLine2d> CalcExecute()
        {
            // Throws TimsErrorException when the Calc2d helpers report that no tangent exists.
            try
            {
                List<SerializableLine2d> oLineList = new List<SerializableLine2d>();

                List<SerializableLine2d> oLine = null;
                Calc2d.Element.IRPoint2d oCenter = null;
                // The key joins the enum names of both picks, e.g. Point then Circle gives
                // "PointCircle", so the order of picks selects the branch.
                switch (CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString())
                {
                    case "PointCircle":
                        // The point may come first or second; in both branches the point and
                        // circle are passed to the same helper in the same order.
                        oLine = TangentLineStartEndPoint_PointCircle(CalcPointBuffer[0].ElementPoint, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                        foreach (var item in oLine)
                        {
                            oLineList.Add(item);
                        }

                        // The reference center is always a circle: the only circle for
                        // point-circle, and the first picked circle for circle-circle.
                        oCenter = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
                        break;
                    case "CirclePoint":
                        oLine = TangentLineStartEndPoint_PointCircle(CalcPointBuffer[1].ElementPoint, ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                        foreach (var item in oLine)
                        {
                            oLineList.Add(item);
                        }

                        oCenter = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                        break;
                    case "CircleCircle":
                        oLine = TangentLineStartEndPoint_CircleCircle(((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                        foreach (var item in oLine)
                        {
                            oLineList.Add(item);
                        }

                        oCenter = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                        break;
                    default:
                        break;
                }

                // Requires at least one candidate. The direction runs from the reference center to
                // the first candidate's GeometricElementPoint.
                Calc2d.Element.Vector2d oVector2d =
                    new Calc2d.Element.Vector2d(oCenter, oLineList[CONSTANT.INDEX_0].GeometricElementPoint.Point2d());
                // AngleNormal360 gives a full-turn angle, so the angles compared in
                // IsResultReverse lie in one 0 to 2π range.
                Calc2d.Element.Angle2d oResultAngle = new Calc2d.Element.Angle2d(oVector2d.AngleNormal360());

                // The first calculation records the direction. Later ones keep the recorded
                // direction and reorder the candidates against it instead.
                if (!ResultAngle.IsSetAngle)
                {
                    //計算結果の方向を設定する
                    ResultAngle.Angle2d = oResultAngle;
                }
                else
                {
                    //方向を基準に向きを変更する
                    ReverseResultList(oLineList, oResultAngle);
                }

                return oLineList;
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                // ReSharper disable once InconsistentNaming
                string strErrorID = String.Empty;

                // The helpers' error codes are mapped to message IDs. Any other code leaves the ID
                // empty.
                if (ex.ErrorCode.Equals(Calc2d.Calc.Line.TangentLine.CalcLineErrorCode_TangentLine.CircleBelongCircle))
                {
                    strErrorID = "E0111900";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Line.TangentLine.CalcLineErrorCode_TangentLine.PointBelongCircle))
                {
                    strErrorID = "E0111901";
                }

                throw new TimsExceptions.TimsErrorException(strErrorID, ex);
            }
        }

        /// <summary>
        /// Builds candidate lines from the contact points of two circles. The number of points
        /// returned selects how they are paired into lines.
        /// </summary>
        private List<SerializableLine2d> TangentLineStartEndPoint_CircleCircle(Calc2d.Element.IRCircle2d oCircle1, Calc2d.Element.IRCircle2d oCircle2)
        {
            List<Calc2d.Element.Point2d> oPointList;
            try
            {
                // Any failure of the contact-point calculation is reported as CircleBelongCircle,
                // which CalcExecute turns into message E0111900.
                oPointList = Calc2d.Calc.Point.ContactPoint.ContactPoint_CircleCircle.CalcWithoutSort(oCircle1, oCircle2);
            }
            catch
            {
                // The original exception is not kept, only the error code.
                throw new Calc2d.Exception.TimsCalcException(Calc2d.Calc.Line.TangentLine.CalcLineErrorCode_TangentLine.CircleBelongCircle);
            }

            List<SerializableLine2d> oLine2dList = new List<SerializableLine2d>();

            List<Calc2d.Element.Point2d> oCrossPoint = null;
            Calc2d.Element.Vector2d oVector2d = null;
            Calc2d.Element.Angle2d oAngle2d = null;
            Calc2d.Element.Line2d oNormalLine = null;
            Calc2d.Element.Point2d oSubPoint = null;
            Calc2d.Element.Point2d oAddPoint = null;
            SerializableLine2d oCenterLine = null;
            SerializableLine2d oLine = null;
            SerializableLine2d oLine1 = null;
            SerializableLine2d oLine2 = null;
            double dNormalLength = 0.0;
            // Point counts 1, 4 and 5 are handled explicitly. Every other count is treated as
            // eight points, which the default branch reads up to index 7.
            switch (oPointList.Count)
            {
                // A single contact point: the circles' crossing point is used as the touching
                // point, and one line through it is built.
                case 1:
                    oCrossPoint = Calc2d.Calc.Point.CrossPoint.CrossPoint_CircleCircle.Calc(oCircle1, oCircle2);
                    oVector2d = new Calc2d.Element.Vector2d(oCircle1.CenterPoint, oCrossPoint[0]);
                    // Adding π/2 turns the center-to-point direction into the perpendicular, so
                    // the line runs across that radius.
                    oAngle2d = new Calc2d.Element.Angle2d(oVector2d.Angle() + Math.PI / 2);
                    oAngle2d.Normal180();
                    oNormalLine = new Calc2d.Element.Line2d(oCrossPoint[0], oAngle2d);

                    // Each half of the line extends the larger radius from the touching point,
                    // e.g. radii 3 and 5 give a segment of length 10 centred there.
                    dNormalLength = Math.Max(oCircle1.Radius, oCircle2.Radius);

                    // Points are in the X-Z plane; the start lies one half-length behind the
                    // touching point along the line direction.
                    oSubPoint = new Calc2d.Element.Point2d(oCrossPoint[0].X - dNormalLength * oNormalLine.Direction.X,
                        oCrossPoint[0].Z - dNormalLength * oNormalLine.Direction.Z);

                    oAddPoint = new Calc2d.Element.Point2d(oCrossPoint[0].X + dNormalLength * oNormalLine.Direction.X,
                        oCrossPoint[0].Z + dNormalLength * oNormalLine.Direction.Z);

                    // The third argument passes the touching point itself along with the two ends.
                    oCenterLine = new SerializableLine2d(oSubPoint, oAddPoint, oCrossPoint[0]);

                    oLine2dList.Add(oCenterLine);
                    break;
                // Four points form two lines by pairing index i with i + 2, i.e. (0, 2) and (1,
                // 3).
                case 4:
                    oLine = new SerializableLine2d(oPointList[0], oPointList[2]);
                    oLine1 = new SerializableLine2d(oPointList[1], oPointList[3]);
                    oLine2dList.Add(oLine);
                    oLine2dList.Add(oLine1);
                    break;
                // Five points: (0, 3) and (1, 4) form two lines, and point 2 gets a perpendicular
                // line built as in the single-point case.
                case 5:
                    oLine = new SerializableLine2d(oPointList[0], oPointList[3]);
                    oLine1 = new SerializableLine2d(oPointList[1], oPointList[4]);

                    // The perpendicular is taken from the first circle's center to point 2.
                    oVector2d = new Calc2d.Element.Vector2d(oCircle1.CenterPoint, oPointList[2]);
                    oAngle2d = new Calc2d.Element.Angle2d(oVector2d.Angle() + Math.PI / 2);
                    oAngle2d.Normal180();
                    oNormalLine = new Calc2d.Element.Line2d(oPointList[2], oAngle2d);

                    dNormalLength = Math.Max(oCircle1.Radius, oCircle2.Radius);

                    oSubPoint = new Calc2d.Element.Point2d(oPointList[2].X - dNormalLength * oNormalLine.Direction.X,
                        oPointList[2].Z - dNormalLength * oNormalLine.Direction.Z);

                    oAddPoint = new Calc2d.Element.Point2d(oPointList[2].X + dNormalLength * oNormalLine.Direction.X,
                        oPointList[2].Z + dNormalLength * oNormalLine.Direction.Z);

                    oLine2 = new SerializableLine2d(oSubPoint, oAddPoint, oPointList[2]);

                    oLine2dList.Add(oLine);
                    oLine2dList.Add(oLine1);
                    oLine2dList.Add(oLine2);
                    break;
                default:
                    // Eight points form four lines by pairing index i with i + 4, e.g. (0, 4)
                    // through (3, 7).
                    oLine = new SerializableLine2d(oPointList[0], oPointList[4]);
                    oLine1 = new SerializableLine2d(oPointList[1], oPointList[5]);
                    SerializableLine2d oLine3 = new SerializableLine2d(oPointList[2], oPointList[6]);
                    SerializableLine2d oLine4 = new SerializableLine2d(oPointList[3], oPointList[7]);
                    oLine2dList.Add(oLine);
                    oLine2dList.Add(oLine1);
                    oLine2dList.Add(oLine3);
                    oLine2dList.Add(oLine4);
                    break;
            }

            return oLine2dList;
        }

        /// <summary>
        /// Builds the two tangent lines from an outside point to a circle, each running from a
        /// contact point to the given point.
        /// </summary>
        private List<SerializableLine2d> TangentLineStartEndPoint_PointCircle(Calc2d.Element.IRPoint2d oPoint, Calc2d.Element.IRCircle2d oCircle)
        {
            List<Calc2d.Element.Point2d> oPointList = null;

            try
            {
                oPointList = Calc2d.Calc.Point.ContactPoint.ContactPoint_PointCircle.Calc(oPoint, oCircle);
            }
            catch
            {
                // Any failure, such as when the contact points cannot be found, is reported as
                // PointBelongCircle, which CalcExecute maps to E0111901.
                throw new Calc2d.Exception.TimsCalcException(Calc2d.Calc.Line.TangentLine.CalcLineErrorCode_TangentLine.PointBelongCircle);
            }

            // Reads two contact points, so it relies on the library returning at least two.
            SerializableLine2d oLine = new SerializableLine2d(oPointList[0], oPoint);
            SerializableLine2d oLine1 = new SerializableLine2d(oPointList[1], oPoint);

            return new List<SerializableLine2d> { oLine, oLine1 };
        }

        /// <summary>
        /// 接線計算の実行
        /// </summary>
        protected override void Execute()
        {
            // Recalculates from the buffered picks and applies the candidate the user selected
            // earlier.
            List<SerializableLine2d> oLine2d = CalcExecute();
            // If the new calculation yields fewer candidates than SelectIndex needs, it fails with
            // E0111902 instead of indexing out of range.
            if (oLine2d.Count < SelectIndex + CONSTANT.RESULT_COUNT_1)
            {
                throw new TimsExceptions.TimsErrorException("E0111902");
            }

            SetParameter(oLine2d[SelectIndex]);
            // Candidates are cleared once a result is applied, so they are not offered again.
            this.PreResultList.Clear();
        }

        public override void ProcessExecute()
        {
            base.ProcessExecute();
            // Marking the direction as set makes every later CalcExecute reorder candidates
            // against it instead of overwriting it.
            ResultAngle.IsSetAngle = true;
        }

        /// <summary>
        /// 計算結果の向きが一定でない場合に、方向を基準に向きを変更する
        /// </summary>
        /// <param name="oList">演算直線データのリスト</param>
        /// <param name="oAngle">演算結果の角度</param>
        private void ReverseResultList(List<SerializableLine2d> oList, Calc2d.Element.Angle2d oAngle)
        {
            // The list is changed in place, so callers see the swapped order through the same
            // list.
            if (!IsResultReverse(oList.Count, oAngle))
            {
                return;
            }

            // Swaps only the first two entries; any later entries keep their positions.
            oList.Reverse(START_INDEX, REVERSE_COUNT);
        }

        /// <summary>
        /// 計算結果の方向に対して、演算結果のリストは入れ替えるべきかどうかの判定
        /// </summary>
        /// <param name="iCount">計算結果の数</param>
        /// <param name="oAngle">演算結果の角度</param>
        /// <returns>入れ替えるべきならtrue、入れ替えるべきでないならfalse</returns>
        private bool IsResultReverse(int iCount, Calc2d.Element.Angle2d oAngle)
        {
            // Lists of 1, 3 or 4 lines are never swapped; only other counts, in practice 2, go on
            // to the angle test.
            switch (iCount)
            {
                case CONTACT_LINE_INTERNAL_CONTACT:
                    return false;
                case CONTACT_LINE_EXTERNAL_CONTACT:
                    return false;
                case CONTACT_LINE_SEPARATED:
                    return false;
            }

            // The difference is taken without wrapping, e.g. stored 1.0 and new 3.0 differ by 2.0
            // and stay in order, while stored 0.1 and new 4.0 differ by 3.9, which is more than π,
            // so they are swapped.
            if (Calc2d.Element.JudgeConstant.IsLessEqual(Math.Abs(ResultAngle.Angle2d.Angle - oAngle.Angle), Math.PI))
            {
                return false;
            }

            return true;
        }

        #endregion

        public override void BeforeManualRecalc()
        {
            // Clearing the flag makes the next CalcExecute record a fresh direction instead of
            // reordering against the old one.
            ResultAngle.IsSetAngle = false;
        }

        public override string ExplanationResKey
        {
            get
            {
                // Picks the guidance message from the current state: no picks, one pick, too few
                // candidates, or several candidates to choose from.
                if (CalcPointBuffer.Count == CONSTANT.EMPTY)
                {
                    return "Res_SelectFirstElement";
                }

                // With two picks but fewer than two candidates, the user is still asked for the
                // second element.
                if (CalcPointBuffer.Count == 1 || PreResultList.Count < CONSTANT.TWO)
                {
                    return "Res_SelectSecondElement";
                }

                return "Res_SelectPluralElement";
            }
        }


        /// <summary>
        /// 演算装置操作履歴のログID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0111900"; }
        }

        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary> 
        /// 自動演出用
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // Lists the same pairs as the constructor's combinations, for the automatic
                // two-element processing.
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
                }

                return moAvailableList;
            }
        }

        #region ContAnaManual2.0対応
        /// <summary>
        /// ヘルプマップ番号
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607030400; }
        }

        /// <summary>
        /// 演算装置データ更新用メソッド
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersionAfterUpdateCalc(VerInfo.VersionInfo oVersionInfo)
        {
            // Only documents older than fJ_Version whose manager is in Cond0 are recalculated on
            // load.
            if (oVersionInfo.IsOld(VerInfo.E_DocumentVersion.fJ_Version) &&
                this.ContAnaManager.DataCondition == E_DataCondition.Cond0)
            {
                // A failed recalculation is swallowed, so loading goes on and only this element is
                // left uncalculated.
                try
                {
                    //ver5.1以前のファイルを読み込んだ際はprocess.Executeを呼ぶ
                    this.ProcessExecute();
                }
                catch (TimsExceptions.TimsErrorException)
                {
                    //演算失敗した場合データは未演算状態で読み込まれます
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Loaded once from the resource "CalcContactLine.ico" found next to this type's namespace
        /// in its assembly, and shared by all instances.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcContactLine), "CalcContactLine.ico");
    }
}
