/*
 * Builds a mid line from two picked elements (points, lines, circles or ellipses) and stores it as
 * this line element's result. Picks arrive through AddCalcPoint into CalcPointBuffer, which keeps
 * at most two entries, and IsElementRecall decides which picks are accepted by checking
 * ElementList for the first and CombinationList for the second. Once the buffer holds two entries,
 * IsExecute turns true and Execute reduces each circle or ellipse to its center point. It then
 * hands the pair to either the point–point or the point–line helper and passes the resulting
 * segment to SetParameter. Calculation errors from the geometry library are rethrown as
 * TimsErrorException with a message id chosen from the error code.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Line.MidLine;
using Brasanor.Selrazo.Calc2d.Calc.Circle;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.MidLine
{
    /// <summary>
    /// Mid‐line (中点直線) CalcElement
    /// </summary>
    [Serializable]
    public class CalcMidLine : LineElement, IAICalcTwoElementProcess
    {
        /// <summary>
        /// Reports the Line label category, so the result is named like any other line element.
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Line; }
        }

        /// <summary>
        /// 構築
        /// </summary>
        public CalcMidLine() : base(E_LineParameterType.Absoluteness)
        {
            // is‐element types
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);

            // combinations
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Point);
            // With the Point–Point pair above, these are the nine pairs that IsElementRecall
            // checks a second pick against; Line–Line is not among them, so a second line is
            // refused after a first line.
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Line);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Ellipse);
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse);
            AddCombinationList(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse);
        }

        #region CalcElement 共通プロパティ

        protected override DisplayCondArray ElementDisplayEnabled
        {
            // A new DisplayCondArray is built on every read, so callers never share one instance.
            get { return new DisplayCondArray(true, true, true, true, false); }
        }

        protected override CreateCondPanel LineCalcCondPanel
        {
            get
            {
                // Returns a factory rather than a panel, so the absoluteness condition panel is
                // only created when the delegate is invoked, and it is then initialised from the
                // current LineCalcCond.
                return new CreateCondPanel(
                    () =>
                    {
                        CtlAbsolutenessLineCalcCond panel = new CtlAbsolutenessLineCalcCond();
                        panel.InitData(LineCalcCond);
                        return panel;
                    }
                );
            }
        }
        #endregion

        #region IContAnaProcess 関係

        /// <summary>処理内容の種類</summary>
        public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.MidLine; } }

        /// <summary>テーブルシートに表示する文字</summary>
        public override string ResKeyContAnaProcessName { get { return "Res_MidLine"; } }

        /// <summary>
        /// Backed by the static moIcon, so every instance returns the same Icon object.
        /// </summary>
        public override System.Drawing.Icon Icon { get { return moIcon; } }

        /// <summary>対象のオブジェクトを新規作成して戻す</summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance starts with an empty CalcPointBuffer and the constructor's element
            // and combination lists, independent of this one's picks.
            return new CalcMidLine();
        }

        #endregion

        #region ICalcElement 関係

        /// <summary>
        /// True because the two source elements are picked through the calc-point input, which
        /// feeds AddCalcPoint.
        /// </summary>
        public override bool HasCalcPointInput { get { return true; } }

        /// <summary>
        /// Input is by element recall, matching the picks that IsElementRecall filters.
        /// </summary>
        public override InputTypeInfo InputTypeInfo { get { return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true); } }

        public override bool IsFormAllSelect { get { return false; } }

        public override bool EnabledReentry { get { return false; } }

        public override bool VisibleBeforeCalcResult { get { return false; } }

        public override bool VisibleOrigin { get { return false; } }

        public override bool IsDetail { get { return false; } }

        public override bool DetailOnOff { get { return false; } }

        /// <summary>計算元図形追加</summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // 既に２つの計算用点とグループが存在する場合
            if (2 == CalcPointBuffer.Count)
            {
                // 既存計算用点削除
                CalcPointBuffer.RemoveAt(1);
            }

            // When the buffer already holds two entries, index 1 was removed above, so the first
            // pick is kept and the new pick takes second place; for example, buffer [A, B] plus C
            // becomes [A, C], and the count never exceeds two.
            CalcPointBuffer.Add(obj);
        }

        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // 初回設定なら一覧に基づいて判定
            if (CalcPointBuffer.Count == 0)
            {
                // With nothing picked yet, any element whose recall type is in ElementList is
                // accepted, which covers all four types, including Line.
                return ElementList.Contains(obj.ElementRecallType);
            }

            // 同じ要素ならfalse
            for (int i = 0; i < CalcPointBuffer.Count; i++)
            {
                // An element already in the buffer is refused, so the same element cannot be both
                // sources of the mid line.
                if (obj.Equals(CalcPointBuffer[i].ProcessElement))
                {
                    return false;
                }
            }

            // 初回設定済みなら一覧に基づいて判定
            return (CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType)));
        }

        /// <summary>
        /// The result area shows this element's values in rectangular and polar form.
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType { get { return E_CalcResultAreaOutputType.RectPolar; } }


        /// <summary>
        /// 詳細情報
        /// </summary>
        [XmlIgnore()]
        public override System.Collections.Generic.List<string> CalcInfo { get { return CalcPointBuffer.CalcPointInfo(); } }

        /// <summary>変更可能</summary>
        public override bool IsChangeCalcCondMenu { get { return true; } }

        /// <summary>変更可能</summary>
        public override bool IsDeleteCalcDataMenu { get { return true; } }

        /// <summary>計算実行完了</summary>
        public override bool IsExecute
        {
            get
            {
                // Calculation is ready only when exactly two sources are buffered; AddCalcPoint
                // keeps the count from going above two.
                if (2 == CalcPointBuffer.Count)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Point × Point
        /// </summary>
        private SerializableLine2d CalcMidLine_PointPoint(IRPoint2d oPoint1, IRPoint2d oPoint2)
        {
            // 中垂線
            Line2d moPerpendLine2d = MidLine_PointPoint.Calc(oPoint1, oPoint2);
            // 中心点
            Point2d moCenterPoint2d = (Point2d)moPerpendLine2d.BasePoint;
            // 中点からoPoint1までの距離
            double mdLength = new Point2d(moCenterPoint2d.X - oPoint1.X, moCenterPoint2d.Z - oPoint1.Z).R;
            // 点1=中点から中垂線方向に一定距離離れて-
            Point2d point1 = new Point2d(moCenterPoint2d.X - (mdLength * moPerpendLine2d.Direction.X), moCenterPoint2d.Z - (mdLength * moPerpendLine2d.Direction.Z));
            // 点2=中点から中垂線方向に一定距離離れて+
            Point2d point2 = new Point2d(moCenterPoint2d.X + (mdLength * moPerpendLine2d.Direction.X), moCenterPoint2d.Z + (mdLength * moPerpendLine2d.Direction.Z));
            // The segment is centered on the base point of the perpendicular bisector and extends
            // mdLength along Direction on each side, where mdLength is the distance from that base
            // point to oPoint1; with points (0,0) and (4,0), mdLength is 2, and if Direction is
            // (0,1) the ends are (2,−2) and (2,2). The base point is passed again as the third
            // argument.
            return new SerializableLine2d(point1, point2, moPerpendLine2d.BasePoint);
        }

        /// <summary>
        /// Point × Line
        /// </summary>
        private SerializableLine2d CalcMidLine_PointLine(IRPoint2d oPoint, Line2d oLine)
        {
            // 中垂線
            Line2d moPerpendLine2d = MidLine_PointLine.Calc(oPoint, oLine);

            // 中心点
            Point2d moCenterPoint2d = (Point2d)moPerpendLine2d.BasePoint;
            // 中点からoPointまでの距離
            double mdLength = new Point2d(moCenterPoint2d.X - oPoint.X, moCenterPoint2d.Z - oPoint.Z).R;
            // 点1=中点から中垂線方向に一定距離離れて-
            Point2d point1 = new Point2d(moCenterPoint2d.X - (mdLength * moPerpendLine2d.Direction.X), moCenterPoint2d.Z - (mdLength * moPerpendLine2d.Direction.Z));
            // 点2=中点から中垂線方向に一定距離離れて+
            Point2d point2 = new Point2d(moCenterPoint2d.X + (mdLength * moPerpendLine2d.Direction.X), moCenterPoint2d.Z + (mdLength * moPerpendLine2d.Direction.Z));
            // Built the same way as the point–point case: the segment extends on both sides of the
            // base point by the distance from that base point to oPoint, along the direction of
            // the line returned by MidLine_PointLine.
            return new SerializableLine2d(point1, point2, moPerpendLine2d.BasePoint);
        }

        /// <summary>
        /// 処理実行
        /// 指定計算用点から２D直線を計算し、直線情報を保持する
        /// </summary>
        protected override void Execute()
        {
            // Only TimsCalcException is caught below; any other exception leaves Execute
            // unchanged.
            try
            {
                SerializableLine2d moTmpLine = null;

                // IRPoint2d.
                IRPoint2d moTmpPoint1 = null;
                // IRPoint2d.
                IRPoint2d moTmpPoint2 = null;

                // IRLine2d
                Line2d moTmpLine1 = null;

                // The case key joins the two recall type names in pick order, so a circle picked
                // first and a point picked second gives "CirclePoint"; both orders of each mixed
                // pair therefore need their own case.
                switch (CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString())
                {
                    case "PointPoint":
                        {
                            // Point picks contribute their ElementPoint directly, while circle and
                            // ellipse picks contribute the center of their geometry.
                            moTmpPoint1 = CalcPointBuffer[0].ElementPoint;
                            moTmpPoint2 = CalcPointBuffer[1].ElementPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "PointCircle":
                        {
                            moTmpPoint1 = CalcPointBuffer[0].ElementPoint;
                            // Any pair without a line ends up in CalcMidLine_PointPoint, so the
                            // result is the mid line between the two points or centers.
                            moTmpPoint2 = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "PointEllipse":
                        {
                            moTmpPoint1 = CalcPointBuffer[0].ElementPoint;
                            moTmpPoint2 = ((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);

                        }
                        break;

                    case "CirclePoint":
                        {
                            moTmpPoint1 = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpPoint2 = CalcPointBuffer[1].ElementPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "CircleCircle":
                        {
                            moTmpPoint1 = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpPoint2 = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "CircleEllipse":
                        {
                            moTmpPoint1 = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpPoint2 = ((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "EllipsePoint":
                        {
                            moTmpPoint1 = ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpPoint2 = CalcPointBuffer[1].ElementPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "EllipseCircle":
                        {
                            moTmpPoint1 = ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpPoint2 = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "EllipseEllipse":
                        {
                            moTmpPoint1 = ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpPoint2 = ((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpLine = CalcMidLine_PointPoint(moTmpPoint1, moTmpPoint2);
                        }
                        break;

                    case "PointLine":
                        {
                            moTmpPoint1 = CalcPointBuffer[0].ElementPoint;
                            // Line picks are read through LineElement.Coord2Line and cast to
                            // Line2d, the type the point–line helper needs.
                            moTmpLine1 = (Line2d)((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line;
                            moTmpLine = CalcMidLine_PointLine(moTmpPoint1, moTmpLine1);
                        }
                        break;

                    case "CircleLine":
                        {
                            moTmpPoint1 = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpLine1 = (Line2d)((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line;
                            moTmpLine = CalcMidLine_PointLine(moTmpPoint1, moTmpLine1);
                        }
                        break;

                    case "EllipseLine":
                        {
                            moTmpPoint1 = ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpLine1 = (Line2d)((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line;
                            moTmpLine = CalcMidLine_PointLine(moTmpPoint1, moTmpLine1);
                        }
                        break;

                    case "LinePoint":
                        {
                            moTmpLine1 = (Line2d)((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line;
                            moTmpPoint1 = CalcPointBuffer[1].ElementPoint;
                            // Although the line was picked first, the helper always takes the
                            // point first and the line second, so the Line-first cases give the
                            // same geometry as their Point-first mirrors.
                            moTmpLine = CalcMidLine_PointLine(moTmpPoint1, moTmpLine1);
                        }
                        break;

                    case "LineCircle":
                        {
                            moTmpLine1 = (Line2d)((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line;
                            moTmpPoint1 = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
                            moTmpLine = CalcMidLine_PointLine(moTmpPoint1, moTmpLine1);
                        }
                        break;

                    case "LineEllipse":
                        {
                            moTmpLine1 = (Line2d)((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line;
                            moTmpPoint1 = ((EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint;
                            moTmpLine = CalcMidLine_PointLine(moTmpPoint1, moTmpLine1);
                        }
                        break;
                }

                // パラメータに結果を格納
                SetParameter(moTmpLine);
            }
            catch (TimsCalcException oTimsCalcExc)
            {
                // Default
                string strErrId = string.Empty;

                // ２点から中垂線計算にて
                // 同一点です！
                if (oTimsCalcExc.ErrorCode.Equals(CalcLineErrorCode_MidLine.PointOnPoint))
                {
                    // Coinciding points map to this id, and two concentric circles or ellipses
                    // reach the point–point calculation with equal centers.
                    strErrId = "E0111800";
                }

                // 点と直線から中垂線計算にて
                // 点が直線上にあります！
                else if (oTimsCalcExc.ErrorCode.Equals(CalcLineErrorCode_MidLine.PointOnLine))
                {
                    // Raised from the point–line calculation when the point lies on the line.
                    strErrId = "E0111801";
                }
                
                // For any other error code strErrId stays empty, but the original calculation
                // exception is still attached as the inner exception.
                throw new TimsErrorException(strErrId, oTimsCalcExc);
            }
        }

        /// <summary>
        /// 説明表示
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The prompt moves from the first element to the second as soon as one pick is
                // buffered, and it stays on the second prompt while a second pick is being
                // replaced.
                if (this.CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SelectFirstElement";
                }
                else
                {
                    return "Res_SelectSecondElement";
                }
            }
        }

        /// <summary>
        /// 計算正常終了ログID
        /// </summary>
        public override string InfoLogId
        {
            // Message id logged when the calculation finishes normally; it shares its numeric stem
            // with the error ids above.
            get { return "I0111800"; }
        }

        /// <summary>
        /// 処理の形状をフォームに固定出来ないか
        /// 図形数値指定フォームに対応していないため常に false
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                // 図形数値指定フォームに対応していないため常に false
                return false;
            }
        }
        #endregion

        /// <summary>
        /// AI組合せ
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // Built lazily on first read and held in a static field, so every instance shares
                // one list; it repeats the same nine pairs that the constructor registers in
                // CombinationList.
                if (moAvailableList == null)
                {
                    // 組み合わせ全てに対応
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
        /// <summary>
        /// Static, so the list is built once and shared by all instances.
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList = null;

        #region IAIUseOperation メンバ

        /// <summary>
        /// オペレーションID取得
        /// </summary>
        public override int HelpMapId
        {
            // Fixed help id used by the AI operation interface for this process.
            get { return 1607030300; }
        }
        #endregion
        /// <summary>
        /// Loaded once per type from the resource "CalcMidLine.ico" that sits beside the
        /// CalcMidLine type, and shared by every instance through Icon.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcMidLine), "CalcMidLine.ico");
    }
}
