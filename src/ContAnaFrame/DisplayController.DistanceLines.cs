/*
 * Draws three kinds of dimension annotation on a chosen drawing layer: a distance between two
 * points, a label tied to one fixed point, and a radius of a circle. Each method follows the same
 * path. It picks the layer's draw control, scales the line width for DPI, and derives an anchor
 * point with CheckAdjustBasePoint. It then places the label a small interval away from that
 * anchor, measures the label, underlines it and draws the lines and arrows. Finally it returns a
 * SelectDimensionLineTextLine whose segment and TextInfo describe what was drawn, so it can be
 * selected later.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 描画専用表示操作クラス
    /// </summary>
    abstract public partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl
    {
        /// <summary>
        /// 寸法線（派生部有）の描画
        /// </summary>
        /// <param name="eLayer">レイヤ</param>
        /// <param name="oBasePoint">ラインの接続元</param>
        /// <param name="oStartPoint">線分始点</param>
        /// <param name="oEndPoint">線分終点</param>
        /// <param name="sText">描画文字列</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">文字色</param>
        /// <param name="fLineWidth">線幅</param>
        /// <param name="oFont">フォント情報</param>
        /// <returns>selectLine</returns>
        public SelectDimensionLineTextLine DrawDLineDistance(
            E_TargetLayer eLayer,
            IRPoint2d oBasePoint,
            IRPoint2d oStartPoint,
            IRPoint2d oEndPoint,
            string sText,
            Color oColor,
            Color oTextColor,
            float fLineWidth,
            Font oFont)
        {
            // Every line and text in this method goes to the control that LayerFromEnum returns
            // for eLayer.
            IDrawControl oDrawControl;
            oDrawControl = this.LayerFromEnum(eLayer);

            // The parameter is overwritten, so every line below and the returned TextLine use the
            // DPI-scaled width rather than the caller's value.
            fLineWidth = (float)GetWithDpiValue(fLineWidth);

            // 基点となる点を生成する
            IRPoint2d oTempPoint = this.CheckAdjustBasePoint(oStartPoint, oBasePoint);
            // The anchor is adjusted twice, first against the start point and then against the end
            // point, so that both measured points have been taken into account.
            oTempPoint = this.CheckAdjustBasePoint(oEndPoint, oTempPoint);

            // The ratio of the X zoom to the Y zoom is used below to skew the offset direction for
            // axes that are zoomed unequally.
            double dZoomDatio = this.DrawManager.XDataZoom / this.DrawManager.YDataZoom;

            // 主線用の直線を生成する
            Vector2d directionVector = new Vector2d(oStartPoint, oEndPoint);
            // If the start and end points coincide, the direction vector has zero length and
            // cannot define a line.
            if (JudgeConstant.IsZero(directionVector.Length()))
            {
                // In that case the main line falls back to a horizontal direction (1, 0) through
                // the anchor.
                directionVector.X = 1;
            }
            // The main line runs through the anchor parallel to start→end. The witness lines are
            // built from each measured point in the offset direction, and where they cross this
            // line gives the ends of the dimension. For a zoom ratio of 2, direction (1, 0) gives
            // the offset (0, 2) and direction (0, 1) gives (-0.5, 0).
            Line2d terminationLine = new Line2d(oTempPoint, directionVector);

            // オフセット線を生成する
            Vector2d srcOffsetVector2d = new Vector2d(
                -terminationLine.Direction.Z / dZoomDatio,
                terminationLine.Direction.X * dZoomDatio);

            // オフセット線の基点で作る線
            Line2d offsetStartLine = new Line2d(oStartPoint, srcOffsetVector2d);
            // オフセット線の終点で作る線
            Line2d offsetEndLine = new Line2d(oEndPoint, srcOffsetVector2d);

            // オフセット線の基点側と直線の交点を得る
            Point2d offsetStartNearPoint = CrossPoint_LineLine.Calc(offsetStartLine, terminationLine);
            // オフセット線の終点側と直線の交点を得る
            Point2d offsetEndNearPoint = CrossPoint_LineLine.Calc(offsetEndLine, terminationLine);

            // オフセット線を直線から伸ばした時の終点を描画する
            if (!offsetStartNearPoint.EpsilonEquals(oStartPoint, 1E-9))
            {
                // A witness line is drawn only when its foot on the main line is not already the
                // measured point. With a tolerance of 1E-9, a point that lies on the main line
                // gets no witness line.
                oDrawControl.DrawShiftedLine(
                    oStartPoint,
                    0,
                    offsetStartNearPoint,
                    10,
                    oColor,
                    fLineWidth,
                    DashStyle.Solid,
                    ArrowCup.None);
            }

            // The same test is made for the end side, here with a tolerance of 1E-10.
            if (!offsetEndNearPoint.EpsilonEquals(oEndPoint, 1E-10))
            {
                oDrawControl.DrawShiftedLine(
                    oEndPoint,
                    0,
                    offsetEndNearPoint,
                    10,
                    oColor,
                    fLineWidth,
                    DashStyle.Solid,
                    ArrowCup.None);
            }

            // 文字列の角度
            var textAngle = this.CreateTextAngle(terminationLine.Direction.Angle());

            // 文字列差し込み位置
            PointD vstrPos = new PointD(oTempPoint.X, oTempPoint.Z);

            // 文字インターバル
            double interval_u = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.XDataZoom;
            // The text interval is converted with MMToUM and divided by each axis zoom, so the
            // label gap scales with the zoom of each axis.
            double interval_v = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
            // The interval vector runs from the label position to that position shifted by the
            // Y-zoom interval in X and the X-zoom interval in Y; Plus90 then turns it into the
            // actual displacement.
            Vector2d intervalVector = new Vector2d(
                vstrPos.ConvertToIRPoint2d,
                new Point2d(vstrPos.X + interval_v, vstrPos.Y + interval_u));

            Vector2d addIntervalVector = intervalVector.Plus90();

            // For a positive text angle the X component of the displacement is added, otherwise it
            // is subtracted; the Y component is added in both cases.
            if (JudgeConstant.IsGreaterThan(textAngle.Angle, 0))
            {
                vstrPos.X += addIntervalVector.X;
                vstrPos.Y += addIntervalVector.Z;
            }
            else
            {
                vstrPos.X -= addIntervalVector.X;
                vstrPos.Y += addIntervalVector.Z;
            }

            // Two fonts are built from oFont. The first keeps the original size and is used only
            // for DrawText. The second has its size scaled for DPI and rounded up (for example 9
            // pt × 1.25 = 11.25 → 12), and is used for measuring and for TextInfo. All three
            // objects are disposed when the block ends, including after the return.
            using (var font = new Font(
                oFont.FontFamily,
                oFont.Size,
                oFont.Style,
                GraphicsUnit.Point))
            using (var drawFont = new Font(
                   oFont.FontFamily,
                   (float)Math.Ceiling(GetWithDpiValue(oFont.Size)),
                   oFont.Style,
                   GraphicsUnit.Point))
            using (TextInfo textInfo = new TextInfo(
                vstrPos.ConvertToIRPoint2d,
                E_BasePointLocation.CenterCenter,
                textAngle,
                sText,
                oTextColor,
                drawFont))
            {
                // 文字列の画面領域を得る
                // テキストの基準は文字の中央下なのでBasePointはpointTempにする
                var textBounds = oDrawControl.MeasureString(
                    oTempPoint,
                    E_BasePointLocation.CenterCenter,
                    textAngle.Angle,
                    sText,
                    drawFont);

                // 文字列の下に下線を引く
                oDrawControl.DrawLine(
                    textBounds.LeftBottom,
                    textBounds.RightBottom,
                    oColor,
                    fLineWidth,
                    DashStyle.Solid,
                    ArrowCup.None);

                // 寸法線を計算
                PointArray2d selectPoint = new PointArray2d(2);

                // どちらかのオフセット線が他線にめり込んでいる場合は、矢印を中に入れる
                bool hasArrow = true;
                // If both feet fall on the same point, the dimension has zero length on the main
                // line, so no arrowed segment is drawn between them.
                if (JudgeConstant.IsEqual(offsetStartNearPoint.X, offsetEndNearPoint.X)
                    && JudgeConstant.IsEqual(offsetStartNearPoint.Z, offsetEndNearPoint.Z))
                {
                    // 線が無い場合は、強制的に矢印線は描画しない
                    hasArrow = false;
                }
                else
                {
                    // Otherwise IsInnerLines decides, from the anchor and the two feet, whether
                    // the segment between the feet is drawn directly with arrows or in the cut
                    // form below.
                    hasArrow = this.IsInnerLines(oTempPoint, offsetStartNearPoint, offsetEndNearPoint);
                }

                // オフセット線間を描画
                if (!hasArrow)
                {
                    // めり込んでいる場合はカットして描画
                    oDrawControl.DrawShiftedInvertedLine(
                        offsetStartNearPoint,
                        20,
                        offsetEndNearPoint,
                        20,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.Flat);

                    // The shifted inverted line is drawn twice, first with shift 20 and flat caps
                    // and then with shift 30 and no caps. Only the second call's returned
                    // endpoints are kept as the selection segment.
                    var tempArray = oDrawControl.DrawShiftedInvertedLine(
                        offsetStartNearPoint,
                        30,
                        offsetEndNearPoint,
                        30,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.None);

                    // 選択線分をセットする
                    selectPoint[0] = tempArray[0];
                    // The selection segment starts as the endpoints returned by that second draw,
                    // and one of them is replaced below.
                    selectPoint[1] = tempArray[1];

                    // 選択線分を延長する
                    if (oTempPoint.DistanceSquared(offsetStartNearPoint)
                        < oTempPoint.DistanceSquared(offsetEndNearPoint))
                    {
                        // If the anchor is nearer the start foot (by squared distance, for example
                        // 4 < 25), a line joins the underline's left-bottom corner to the start
                        // foot. That corner then replaces the first selection point, so the
                        // segment covers the text too.
                        var bottomPos = textBounds.LeftBottom;
                        Point2d extentionPos = new Point2d(bottomPos.X, textBounds.LeftBottom.Y);
                        oDrawControl.DrawLine(
                            extentionPos,
                            offsetStartNearPoint,
                            oColor,
                            fLineWidth,
                            DashStyle.Solid,
                            ArrowCup.None);

                        // 選択線分の始点を延長
                        selectPoint[0] = extentionPos;
                    }
                    else
                    {
                        // Otherwise the underline's right-bottom corner is joined to the end foot
                        // and becomes the second selection point.
                        var bottomPos = textBounds.RightBottom;
                        Point2d extentionPos = new Point2d(bottomPos.X, textBounds.RightBottom.Y);
                        oDrawControl.DrawLine(
                            extentionPos,
                            offsetEndNearPoint,
                            oColor,
                            fLineWidth,
                            DashStyle.Solid,
                            ArrowCup.None);

                        // 選択線分の終点を延長
                        selectPoint[1] = extentionPos;
                    }
                }
                else
                {
                    // めり込んでいない場合は、どのままのオフセット線間を描画
                    var tempArray = oDrawControl.DrawLine(
                        offsetStartNearPoint,
                        offsetEndNearPoint,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.Flat);
                    
                    // 選択線分をセットする
                    selectPoint[0] = tempArray[0];
                    selectPoint[1] = tempArray[1];
                }

                // The label is drawn at the shifted position with the original-size font, while
                // its measurement above used the DPI-scaled font at the unshifted anchor.
                oDrawControl.DrawText(
                    vstrPos,
                    E_BasePointLocation.CenterCenter,
                    textAngle.Angle,
                    sText,
                    oTextColor,
                    font,
                    false);
                // The returned TextLine joins the two selection points, together with the colour,
                // the scaled width and the TextInfo for the label.
                return new SelectDimensionLineTextLine(
                    new TextLine(selectPoint[0], selectPoint[1], oColor, fLineWidth, textInfo));
            }
        }

        /// <summary>
        /// 寸法線（固定位置）の描画
        /// </summary>
        /// <param name="eLayer">レイヤ</param>
        /// <param name="oBasePoint">ラインの接続元</param>
        /// <param name="oFixedPoint">固定点</param>
        /// <param name="sText">描画文字列</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">文字色</param>
        /// <param name="fLineWidth">線幅</param>
        /// <param name="oFont">フォント情報</param>
        /// <returns>selectLine</returns>
        public SelectDimensionLineTextLine DrawDLineFixedPosition(
            E_TargetLayer eLayer,
            IRPoint2d oBasePoint,
            IRPoint2d oFixedPoint,
            string sText,
            Color oColor,
            Color oTextColor,
            float fLineWidth,
            Font oFont)
        {
            // As in the other methods, the layer's draw control receives every draw call, and the
            // line width is replaced by its DPI-scaled value.
            IDrawControl oDrawControl;
            oDrawControl = this.LayerFromEnum(eLayer);

            fLineWidth = (float)GetWithDpiValue(fLineWidth);

            // 基点となる点を生成する
            IRPoint2d oTempPoint = this.CheckAdjustBasePoint(oFixedPoint, oBasePoint);

            // Both the fixed point and the anchor are passed through the element profiler, so the
            // left/right decision is made in profiled coordinates rather than raw data
            // coordinates.
            PointD dLineStartPos = this.DrawManager.DrawElementProfiler.PointProfile(oFixedPoint);
            PointD dBasePos = this.DrawManager.DrawElementProfiler.PointProfile(oTempPoint);

            // By default the label is anchored at its bottom centre. When the anchor lies left of
            // the fixed point, it is anchored at its bottom right instead, so the text extends
            // leftwards from the anchor.
            E_BasePointLocation basePoint = E_BasePointLocation.CenterBottom;
            if (dBasePos.X < dLineStartPos.X)
            {
                basePoint = E_BasePointLocation.RightBottom;
            }

            // The label starts at the anchor and is then shifted by an interval whose form depends
            // on the display mode.
            PointD vstrPos = new PointD(oTempPoint.X, oTempPoint.Z);

            // 座標系（極座標）の時は文字挿入位置を変更する
            if (this.FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
            {
                // 文字インターバル
                double interval_v_deg = UnitChangeFunction.DegreeToRadian(TextInterval) / DrawManager.XDataZoom;
                // In polar mode the horizontal interval is TextInterval converted from degrees to
                // radians and divided by the X zoom. The vertical one is converted with MMToUM and
                // divided by the Y zoom.
                double interval_v_moment = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
                Vector2d intervalVector = new Vector2d(
                    vstrPos.ConvertToIRPoint2d,
                    new Point2d(vstrPos.X + interval_v_deg, vstrPos.Y + interval_v_moment));

                Vector2d addIntervalVector = intervalVector.Plus90();

                // 原点座標を基準としてシフト移動
                PolarCoord.PolarCoordController polarCoord = this.FrameContAna.ActiveController as PolarCoord.PolarCoordController;
                // This branch expects ActiveController to be a PolarCoordController. The
                // displacement's Z component moves X and its X component moves Y. The two RPlus
                // polarities subtract it and the two RMinus polarities add it; any other polarity
                // leaves the position unshifted.
                switch (polarCoord.Polarity)
                {
                    case PolarCoordController.E_Polarity.RPlusAPlus:
                        {
                            // 「右上」象限
                            vstrPos.X -= addIntervalVector.Z;
                            vstrPos.Y -= addIntervalVector.X;
                            break;
                        }
                    case PolarCoordController.E_Polarity.RPlusAMinus:
                        {
                            // 「右下」象限
                            vstrPos.X -= addIntervalVector.Z;
                            vstrPos.Y -= addIntervalVector.X;
                            break;
                        }
                    case PolarCoordController.E_Polarity.RMinusAPlus:
                        {
                            // 「左上」象限
                            vstrPos.X += addIntervalVector.Z;
                            vstrPos.Y += addIntervalVector.X;
                            break;
                        }
                    case PolarCoordController.E_Polarity.RMinusAMinus:
                        {
                            // 「左下」象限
                            vstrPos.X += addIntervalVector.Z;
                            vstrPos.Y += addIntervalVector.X;
                            break;
                        }
                }
            }
            else
            {
                // 文字インターバル
                double interval_v_moment = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.XDataZoom;
                // In other modes both intervals use MMToUM. The X-zoom value is added to Y and the
                // Y-zoom value to X before the Plus90 turn.
                double interval_v_deg = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
                Vector2d intervalVector = new Vector2d(
                    vstrPos.ConvertToIRPoint2d,
                    new Point2d(vstrPos.X + interval_v_deg, vstrPos.Y + interval_v_moment));

                // The turned displacement is added with its components in their natural order,
                // unlike the swapped order in the polar branch.
                Vector2d addIntervalVector = intervalVector.Plus90();
                vstrPos.X += addIntervalVector.X;
                vstrPos.Y += addIntervalVector.Z;
            }

            // The fonts follow the same pattern as the distance dimension. TextInfo here gets a
            // zero angle, the chosen base location and oColor.
            using (var font = new Font(
                oFont.FontFamily,
                oFont.Size,
                oFont.Style,
                GraphicsUnit.Point))
            using (var drawFont = new Font(
                   oFont.FontFamily,
                   (float)Math.Ceiling(GetWithDpiValue(oFont.Size)),
                   oFont.Style,
                   GraphicsUnit.Point))
            using (TextInfo textInfo = new TextInfo(
                   vstrPos.ConvertToIRPoint2d,
                   basePoint,
                   new Angle2d(0),
                   sText,
                   oColor,
                   drawFont))
            {
                // 文字列の画面領域を得る
                // テキストの基準は文字の中央下なのでBasePointはpointTempにする
                var textBounds = this.GetViewOrderedTextBounds(oTempPoint, basePoint, sText, drawFont);

                // The measured text corners are converted with GPtoDP before they become points of
                // the leader line.
                PointD pos0 = this.DrawManager.GPtoDP(textBounds.LeftBottom);
                PointD pos1 = this.DrawManager.GPtoDP(textBounds.RightBottom);

                IRPoint2d lineStartPoint;
                IRPoint2d lineEndPoint;

                // The underline corners are ordered so that the leader reaches the corner nearest
                // the fixed point first. With a bottom-centre base it runs left then right; with a
                // bottom-right base, where the fixed point is to the right, it runs right then
                // left.
                if (E_BasePointLocation.CenterBottom == basePoint)
                {
                    lineStartPoint = pos0.ConvertToIRPoint2d;
                    lineEndPoint = pos1.ConvertToIRPoint2d;
                }
                else
                {
                    lineStartPoint = pos1.ConvertToIRPoint2d;
                    lineEndPoint = pos0.ConvertToIRPoint2d;
                }

                // A single polyline joins the fixed point, the first underline corner and the
                // second corner, with an arrow cap.
                oDrawControl.DrawLine(
                    oFixedPoint,
                    lineStartPoint,
                    lineEndPoint,
                    oColor,
                    fLineWidth,
                    DashStyle.Solid,
                    ArrowCup.Arrow);

                // The label is drawn unrotated, with the same base location that was used for
                // measuring.
                oDrawControl.DrawText(
                    vstrPos,
                    basePoint,
                    0,
                    sText,
                    oTextColor,
                    font,
                    false);

                // 選択用線分を取得
                return new SelectDimensionLineTextLine(
                    new TextLine(oFixedPoint, lineEndPoint, oColor, fLineWidth, textInfo));
            }
        }

        /// <summary>
        /// 寸法線（半径上）の描画
        /// </summary>
        /// <param name="eLayer">レイヤ</param>
        /// <param name="oBasePoint">ラインの接続元</param>
        /// <param name="oCenterPoint">中心点</param>
        /// <param name="dRadius">半径</param>
        /// <param name="sText">描画文字列</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">文字色</param>
        /// <param name="fLineWidth">線幅</param>
        /// <param name="oFont">フォント情報</param>
        /// <returns>selectLine</returns>
        public SelectDimensionLineTextLine DrawDLineRadius(
            E_TargetLayer eLayer,
            IRPoint2d oBasePoint,
            IRPoint2d oCenterPoint,
            double dRadius,
            string sText,
            Color oColor,
            Color oTextColor,
            float fLineWidth,
            Font oFont)
        {
            // The DPI-scaled width and the adjusted anchor are derived as in the other two
            // methods, here against the circle's centre.
            IDrawControl oDrawControl;
            oDrawControl = this.LayerFromEnum(eLayer);

            fLineWidth = (float)GetWithDpiValue(fLineWidth);

            // 基点となる点を生成する
            IRPoint2d oTempPoint = this.CheckAdjustBasePoint(oCenterPoint, oBasePoint);

            // The line through the centre points towards the anchor, so its two crossings with the
            // circle lie on the ray towards the anchor and on the opposite side.
            Circle2d targetCircle = new Circle2d(oCenterPoint, dRadius);
            // The line's direction is centre→anchor, so it has no defined direction if the anchor
            // is the centre itself.
            Line2d targetLine = new Line2d(oCenterPoint, new Vector2d(oCenterPoint, oTempPoint));

            // 比較して近い方にする
            var checkNearPosition = CrossPoint_LineCircle.Calc(targetLine, targetCircle);
            Point2d pointArrowCircleStart;
            // Of the two crossings, the one nearer the anchor by squared distance is kept. When
            // distances tie, the second crossing wins.
            if (oTempPoint.DistanceSquared(checkNearPosition[0])
                < oTempPoint.DistanceSquared(checkNearPosition[1]))
            {
                pointArrowCircleStart = checkNearPosition[0];
            }
            else
            {
                pointArrowCircleStart = checkNearPosition[1];
            }
            // The crossing list is cleared once the chosen point has been copied out.
            checkNearPosition.Clear();

            // The text angle follows the centre→anchor line, so the label runs along the radius.
            var textAngle = this.CreateTextAngle(targetLine.Angle.Angle);

            // 文字列差し込み位置
            PointD vstrPos = new PointD(oTempPoint.X, oTempPoint.Z);
            // 文字インターバル
            double interval_u = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.XDataZoom;
            // The label offset is built as in the distance dimension: axis intervals are scaled by
            // the zooms, turned with Plus90, and the X part is added or subtracted depending on
            // the sign of the text angle.
            double interval_v = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
            Vector2d intervalVector = new Vector2d(
                vstrPos.ConvertToIRPoint2d,
                new Point2d(vstrPos.X + interval_v, vstrPos.Y + interval_u));

            Vector2d addIntervalVector = intervalVector.Plus90();

            // A positive text angle adds the X component and a zero or negative one subtracts it;
            // Y is added in both cases.
            if (JudgeConstant.IsGreaterThan(textAngle.Angle, 0))
            {
                vstrPos.X += addIntervalVector.X;
                vstrPos.Y += addIntervalVector.Z;
            }
            else
            {
                vstrPos.X -= addIntervalVector.X;
                vstrPos.Y += addIntervalVector.Z;
            }

            using (var font = new Font(
                oFont.FontFamily,
                oFont.Size,
                oFont.Style,
                GraphicsUnit.Point))
            using (var drawFont = new Font(
                   oFont.FontFamily,
                   (float)Math.Ceiling(GetWithDpiValue(oFont.Size)),
                   oFont.Style,
                   GraphicsUnit.Point))
            using (TextInfo textInfo = new TextInfo(
                   vstrPos.ConvertToIRPoint2d,
                   E_BasePointLocation.CenterBottom,
                   textAngle,
                   sText,
                   oTextColor,
                   drawFont))
            {
                var textBounds = oDrawControl.MeasureString(
                    oTempPoint,
                    E_BasePointLocation.CenterBottom,
                    textAngle.Angle,
                    sText,
                    drawFont);

                // 文字列の下に下線を引く
                oDrawControl.DrawLine(
                    textBounds.LeftBottom,
                    textBounds.RightBottom,
                    oColor,
                    fLineWidth,
                    DashStyle.Solid,
                    ArrowCup.None);

                // The selection segment for a radius always runs from the centre to the anchor,
                // whichever branch below draws the lines.
                PointArray2d selectPoint = new PointArray2d(2);
                selectPoint[0] = oCenterPoint;
                selectPoint[1] = oTempPoint;

                // 円半径内：線
                if (oTempPoint.DistanceSquared(oCenterPoint)
                    < dRadius * dRadius)
                {
                    // 中心から開始位置から矢印付き線を描画（円周まで）
                    oDrawControl.DrawLine(
                        oCenterPoint,
                        pointArrowCircleStart,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.Angle);

                    // 参照点から線を描画（円周まで）
                    oDrawControl.DrawLine(
                        pointArrowCircleStart,
                        oTempPoint,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.None);
                }
                else
                {
                    // 中心から円周まで線を描画
                    oDrawControl.DrawLine(
                        oCenterPoint,
                        pointArrowCircleStart,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.None);

                    // 参照点から線を描画（円周まで）
                    oDrawControl.DrawLine(
                        oTempPoint,
                        pointArrowCircleStart,
                        oColor,
                        fLineWidth,
                        DashStyle.Solid,
                        ArrowCup.Angle);
                }

                // 文字列を描きこむ
                oDrawControl.DrawText(
                    vstrPos,
                    E_BasePointLocation.CenterBottom,
                    textAngle.Angle,
                    sText,
                    oTextColor,
                    font,
                    false);

                // The returned TextLine uses the centre→anchor selection segment and the TextInfo
                // built with the DPI-scaled font.
                return new SelectDimensionLineTextLine(
                    new TextLine(selectPoint[0], selectPoint[1], oColor, fLineWidth, textInfo));
            }
        }
    }
}
