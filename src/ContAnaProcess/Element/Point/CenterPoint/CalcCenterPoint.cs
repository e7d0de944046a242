/*
 * Computes the midpoint between two recalled elements, each a point, line, circle or ellipse. The
 * constructor registers which element types may be picked first and which type pairs may follow.
 * IsElementRecall checks each candidate against those lists, and AddCalcPoint keeps the buffer at
 * two entries. Once IsExecute sees two entries, Execute picks a case from the two type names.
 * Circles and ellipses are reduced to their center points, and the pair goes to
 * MidPoint_PointPoint or MidPoint_PointLine, whose result goes to SetParameter. AvailableList
 * exposes the same pairs through a list shared by all instances and built lazily.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

// 追加されたNameSpace

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Calc2d = Brasanor.Selrazo.Calc2d;
using MsgLog = Brasanor.Selrazo.Tims.Log.MsgLog;
using SysCond = Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CenterPoint
{
	/// <summary>
	/// ContAna middlepoint define processing class
	/// </summary> 
    [Serializable]
    public class CalcCenterPoint : PointElement,IAICalcTwoElementProcess
    {
        /// <summary>
        /// Shared by every instance and left null until the first AvailableList read builds it.
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList = null;
        /// <summary>
        /// Classes this process under the Point label type for element naming.
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
            =>Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Point;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CalcCenterPoint()
            : base(E_PointParameterType.Absoluteness)
        {
            // 入力可能要素の追加
            ElementList.Add(E_ElementRecallType.Point);
            // ElementList ends up holding Point, Line, Circle and Ellipse, and IsElementRecall
            // tests a first selection against it while the buffer is empty.
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);

            // 要素の追加(全組合せ追加)
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Point);

            // Each mixed pair is added in one order only, with Point first, while Execute also has
            // cases for the reverse orders such as LinePoint.
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Line);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Ellipse);

            // No Line and Line pair is added, and Execute has no LineLine case either.
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);

            // Same-type pairs are allowed for circles and ellipses, and IsElementRecall still
            // rejects picking the very same element twice.
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse);

            // Ellipse with Ellipse is the last pair, giving nine pairs here, the same nine that
            // AvailableList registers.
            AddCombinationList(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse);
        }
        #endregion

        #region Property
        /// <summary>
        /// VarialbleDisply Edit Condition
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // First three display flags on and the last two off, the same set CalcCirclePoint
                // uses.
                return new DisplayCondArray(true, true, true, false, false);
            }
        }
        #endregion

        #region ContAnaProcessType
        /// <summary>
        /// 処理タイプを取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            // Marks this process as the middle point calculation.
            get { return E_ContAnaProcessType.MiddlePoint; }
        }
        #endregion

        #region ContAnaProcessName
        /// <summary>
        /// 分析プロセス名の取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            // Resource key used to look up the localized process name.
            get { return "Res_CenterPoint"; }
        }
        #endregion

        #region Icon
        /// <summary>
        /// コンポーネントアイコン
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }
        /// <summary>
        /// Loaded once from an embedded resource found relative to this type, then shared by all
        /// instances.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCenterPoint), "CalcCenterPoint.ico");

        #endregion

        #region CreateContAnaProcess
        /// <summary>
        /// 連携要素処理クラスの取得
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // A new instance runs the constructor again, so it gets its own ElementList and
            // CombinationList and starts with an empty buffer.
            return new CalcCenterPoint();
        }
        #endregion

        #region CalcPointInput
        /// <summary>
        /// 演算点の入力が実装されているか
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 演算点入力タイプ情報の取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Input is taken by recalling existing elements, and the flags match those of
                // CalcCirclePoint.
                return new InputTypeInfo(
                    E_InputType.ElementRecall,
                    false,
                    false,
                    false,
                    false,
                    true
                    );
            }
        }

        /// <summary>
        /// 演算実行前に内容確認画面をすべて選択状態にするかどうかを判定する
        /// </summary>
        public override bool IsFormAllSelect
        {
            // The confirmation screen does not start with everything selected.
            get { return false; }
        }
        #endregion
        #region EnabledReentry

        /// <summary>
        /// 処理要素の再入力ができるかどうかを判定
        /// falseの場合は入力済みの処理要素を再入力できない
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                // Elements already entered cannot be entered again.
                return false;
            }
        }
        #endregion

        #region VisibleBeforeCalcResult

        /// <summary>
        /// 演算実行前の演算結果表示エリアを使用できない場合は
        /// falseを指定（SoureceモードとかesultAreaOutput Modeの時）
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        #endregion
        #region VisibleOrigin

        /// <summary>
        /// 原点設定書式変更ができない場合はｆalse
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        #endregion
        #region IsDetail

        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region DetailOnOff

        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region AddCalcPoint
        /// <summary>
        /// 演算点追加
        ///
        /// overrideしないと入力されるたびにelementになる
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // 2要素必要なため、３要素目が存在したら削除
            if (this.CalcPointBuffer.Count == 2)
            {
                // With two entries already held, the second is dropped so the new input replaces
                // it and the first stays put. For example, [A, B] plus C becomes [A, C].
                this.CalcPointBuffer.RemoveAt(1);
            }

            // Appending after the trim keeps the count at two or less as long as input arrives
            // only through here.
            this.CalcPointBuffer.Add(obj);
        }
        #endregion

        #region IsElementRecall
        /// <summary>
        /// 同じものが入力されたらfalseを返す
        /// </summary>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // A first selection needs only its type to be in ElementList. The pair rule applies
            // from the second selection on.
            if (this.CalcPointBuffer.Count == 0)
            {
                return this.ElementList.Contains(obj.ElementRecallType);
            }
            else
            {
                // 同じもの２回以上はAddさせない
                for (int i = 0; i < CalcPointBuffer.Count; i++)
                {
                    // Rejects an element that is already buffered, so a point cannot be paired
                    // with itself.
                    if (obj.Equals(CalcPointBuffer[i].ProcessElement))
                    {
                        return false;
                    }
                }

                // The key is built from the first buffered type and the candidate's type, in that
                // order. This matches AddCalcPoint, which always keeps index 0 and replaces index
                // 1.
                return CombinationList.Contains(CreateKey(this.CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
            }
        }
        #endregion

        #region ResultOutputType
        /// <summary>
        /// Get　「Result output Area」Output style
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            // Results are shown in both rectangular and polar form.
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        #region CalcInfo
        /// <summary>
        /// Get　Result output
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override List<string> CalcInfo
        {
            // Text lines describing the buffered inputs, taken from the buffer itself.
            get { return this.CalcPointBuffer.CalcPointInfo(); }
        }
        #endregion

        #region IsDeleteCalConditind
        /// <summary>
        /// Menu of Constants can be changed；
        /// </summary>
		public override bool IsChangeCalcCondMenu
		{
			// The calculation condition menu can be changed.
			get { return true; }
		}
		#endregion
        #region IsDeleteCalcDataMenu
        /// <summary>
        /// DeleteMenu of Recalled data
        /// </summary>
		public override bool IsDeleteCalcDataMenu
		{
			get
			{
				// The delete menu for recalled data is enabled.
				return true;
			}
		}
		#endregion

        #region Execute
        /// <summary>
        /// 演算表示エリアを開くかどうかを判定
        ///  - falseの場合は、画面遷移後演算表示エリアを開かない
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Execution is allowed only when both elements are present. With zero or one entry
                // the result area stays closed.
                if (this.CalcPointBuffer.Count == 2)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Pointの計算実行 
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // Stays null if no case matches, and that null is passed on to SetParameter.
                Calc2d.Element.Point2d midPoint =null;
                // The key is the two enum names joined in buffer order, so Circle then Line gives
                // "CircleLine". Renaming an enum member would make its cases stop matching.
                switch (this.CalcPointBuffer[0].ElementRecallType.ToString() + this.CalcPointBuffer[1].ElementRecallType.ToString())
                {
                    case //Switching on the operation type
                    
					"PointPoint"
					: 
						midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
					CalcPointBuffer[0].ElementPoint,
					CalcPointBuffer[1].ElementPoint);
						break;
					// Point first, line second: the point's coordinates and the line geometry go
					// to the point and line midpoint routine.
					case "PointLine":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointLine.Calc(
					CalcPointBuffer[0].ElementPoint,
					((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
						break;
					// The circle enters only through its center point, cast to Point2d, so this
					// becomes an ordinary point and point midpoint.
					case "PointCircle":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
					CalcPointBuffer[0].ElementPoint,
                    (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint);
						break;
					// The ellipse is reduced to its center point in the same way as a circle.
					case "PointEllipse":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
					CalcPointBuffer[0].ElementPoint,
                    (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint);
						break;

					// The point sits at index 1 here, so the arguments are swapped to keep the
					// point first in the call, as MidPoint_PointLine takes it.
					case "LinePoint":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointLine.Calc(
					CalcPointBuffer[1].ElementPoint,
					((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
						break;
					// The circle's center stands in for the point, and the line at index 0 is
					// passed second.
					case "LineCircle":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointLine.Calc(
                    (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint,
					((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
						break;
					// The ellipse center is paired with the line exactly as in the circle case.
					case "LineEllipse":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointLine.Calc(
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint,
					((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line);
						break;

					// The circle center at index 0 goes first, and the plain point at index 1 goes
					// second.
					case "CirclePoint":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
                     (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint,
					CalcPointBuffer[1].ElementPoint);
						break;
					// The circle at index 0 becomes a point, and the line at index 1 goes second.
					case "CircleLine":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointLine.Calc(
                     (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint,
					((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
						break;
                    // The midpoint of two circles is the midpoint of their two center points, and
                    // the radii play no part.
                    case "CircleCircle":
                     midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
                     (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint,
                     (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint);
                        break;
                    // Mixed circle and ellipse pairs also reduce to two center points.
                    case "CircleEllipse":
                     midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
                     (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint,
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint);
                        break;

                    // The ellipse center at index 0 is paired with the point at index 1.
                    case "EllipsePoint":
                     midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint,
                    CalcPointBuffer[1].ElementPoint);
						break;
					// Like CircleLine, but the center is taken from the ellipse.
					case "EllipseLine":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointLine.Calc(
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint,
					((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line);
						break;
					// Reversed order of CircleEllipse. Both centers are used, so the result is the
					// same point.
					case "EllipseCircle":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint,
                     (Calc2d.Element.Point2d)((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint);
						break;
					// Both ellipse centers feed the point and point midpoint.
					case "EllipseEllipse":
					 midPoint = Calc2d.Calc.Point.MidPoint.MidPoint_PointPoint.Calc(
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint,
                     (Calc2d.Element.Point2d)((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint);
                        break;
                    // Reached by any pair not listed, such as LineLine. midPoint then stays null.
                    default:
                        break;
                }

                // Stores the computed midpoint as this element's point parameter.
                SetParameter(midPoint);
            }
            catch (Calc2d.Exception.TimsCalcException exc)
            {
                // Only the PointOnLine error code is given a message id. Any other calculation
                // error is rethrown with an empty id.
                String msgID = String.Empty;

				// PointOnLine is raised by the calculation library, and it is mapped to message
				// E0110800.
				if (exc.ErrorCode.Equals(
                    Calc2d.Calc.Point.MidPoint.CalcPointErrorCode_MidPoint.PointOnLine))
					msgID = "E0110800";

				// The library exception is kept as the inner exception of the system error.
				throw new SysCond.TimsExceptions.TimsErrorException(
					msgID, exc);
            }
        }
        #endregion

        #region AddCalcPointCalcPointAvailable
        /// <summary>
        /// 演算点受入入力の説明文
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Prompts for the first element while the buffer is empty, and for the second
                // element from then on.
                if (this.CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectFirstElement";
                }

                return "Res_SelectSecondElement";
            }
        }
        #endregion

        #region InfoLogId
        public override string InfoLogId
        {
            // Id used when writing info log entries for this process.
            get { return "I0110800"; }
        }
        #endregion

        #region ProcessFormFixed

        /// <summary>
        ///  falseの場合は要素連携の要素変更ができない
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                // Linked elements of this process can still be changed.
                return false;
            }
        }
        #endregion
        #region IAICalcTwoElementProcess Meber
        /// <summary>
        /// Built on the first read, then the same shared list is returned to every instance. It
        /// carries the same nine pairs as the constructor's CombinationList.
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // nullであれば作る
                if (moAvailableList is null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Point);

                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Line);
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Ellipse);

                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);

                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
                    moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse);

                    moAvailableList.Add(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse);
                }

                return moAvailableList;
            }
        }

        #region IAICalcTwoElementProcess Meber

        public override int HelpMapId
        {
            // Help topic id for this process.
            get { return 1607020900; }
        }
        #endregion
        #endregion


    }
}
