/*
 * Draws dimension annotations onto a layer chosen by E_TargetLayer: a Z-direction dimension line
 * with its text, a profile leader line with an arrow, text and an arc under the text, and an
 * arrowed arc between two angles. The public methods scale the line width with GetWithDpiValue and
 * align the base point with CheckAdjustBasePoint. They then move the text anchor by a TextInterval
 * offset, whose rule depends on FrameContAna.DisplayMode and, in polar mode, on the controller's
 * polarity. Next they draw lines and text and return a SelectDimensionLineTextLine built from the
 * drawn end points and a TextInfo. All of them read the shared DrawManager.XDataZoom and
 * YDataZoom. The radius overload of DrawDLineProfileLine finds its fixed point on a circle and
 * then hands off to the point overload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Calc2d.Calc.Angle;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 表示コントロールクラス 
    /// </summary>
    /// <remarks>
    /// 表示コントロールを継承してコントロールクラスを作成できるようにしたクラス。
    /// </remarks>
    public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl
    {

        /// <summary>
        /// Z軸方向寸法線を描画します。(解説はおまけ)
        /// </summary>
        /// <param name="oBasePoint">[um]Z座標を揃えるLineプロフと直交する位置を示す点</param>
        /// <param name="oStartPoint">[um]オフセットのベースとなる点</param>
        /// <param name="oEndPoint">[um]寸法線の延伸点</param>
        /// <param name="oVector">オフセットを行う寸法線の角度ベクトル</param>
        public SelectDimensionLineTextLine DrawDLineZDistance(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, IRVector2d oVector, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {
            //文字を描く対象レイヤー
            var oLayer = this.LayerFromEnum(eLayer);
            //コントロールのグラフィックス
            Graphics graphics = Graphics.FromImage(oLayer.Image);
            // The scaled width is used for every line drawn below, and its integer part is also
            // converted into the overhang width.
            fLineWidth = (float)GetWithDpiValue(fLineWidth);
            //始点補正
            IRPoint2d oStartAdjustPoint = CheckAdjustBasePoint(oStartPoint, oBasePoint);
            //終点補正
            oStartAdjustPoint = CheckAdjustBasePoint(oEndPoint, oStartAdjustPoint);
            // Ratio of horizontal to vertical zoom; with XDataZoom 2 and YDataZoom 1 it is 2, and
            // with equal zooms it is 1.
            double dratio = DrawManager.XDataZoom / DrawManager.YDataZoom;
            Line2d oBaseLine = new Line2d(oStartAdjustPoint, oVector);
            // Turns the base direction (X, Z) into (-Z/ratio, X*ratio). If the view scales X by
            // XDataZoom and Z by YDataZoom, the two vectors have a zero dot product on screen. For
            // example, direction (1, 0) with ratio 2 gives (0, 2).
            Vector2d oVerticalVector = new Vector2d(-oBaseLine.Direction.Z / dratio, oBaseLine.Direction.X * dratio);
            //始点から引いた補助線とベースラインの交点の計算
            Point2d oAssistWireBaseCrossPointStart = CrossPoint_LineLine.Calc(new Line2d(oStartPoint, oVerticalVector), oBaseLine);
            //終点から引いた補助線とベースラインの交点の計算
            Point2d oAssistWireBaseCrossPointEnd = CrossPoint_LineLine.Calc(new Line2d(oEndPoint, oVerticalVector), oBaseLine);
            //補助線の拡張線の線幅[um]
            double dAssistOverhangLineWidth = UnitChangeFunction.MMToUM(UnitChangeFunction.PixeltoMM((int)fLineWidth, graphics.DpiX));
            // In polar mode the pixel width, after conversion to millimetres, is read as degrees
            // and turned into radians, because the horizontal axis is angular there.
            if (FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
            {
                //補助線の拡張線の線幅[deg]
                dAssistOverhangLineWidth = UnitChangeFunction.DegreeToRadian(UnitChangeFunction.PixeltoMM((int)fLineWidth, graphics.DpiX));
            }
            dAssistOverhangLineWidth = GetWithDpiValue(dAssistOverhangLineWidth / DrawManager.XDataZoom);

            // The text anchor starts at the adjusted start point; the data Z coordinate is kept in
            // the PointD's Y.
            PointD oControlStartPoint = new PointD(oStartAdjustPoint.X, oStartAdjustPoint.Z);
            double dAngle = oVector.Angle();
            // Text is anchored at its bottom centre, and the same location is passed to the bounds
            // query so the underline matches the drawn text.
            E_BasePointLocation eLocation = E_BasePointLocation.BottomCenter;
            Angle2d oTextAngle = CreateTextAngle(dAngle);
            // Set only for the RMinus polarities. It makes the dimension line run along the top
            // edge of the text bounds instead of the bottom edge.
            bool bFlag = false;

            // In polar mode the horizontal interval is in radians divided by XDataZoom, and the
            // vertical interval is in micrometres divided by YDataZoom.
            if (FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
            {
                //文字の描画位置の調整[度]→調整用の定数.X→調整用Zoom値のX角度情報であるXDataZoom→.RAD
                double dTextIntervalSetX = UnitChangeFunction.DegreeToRadian(TextInterval) / DrawManager.XDataZoom;
                //文字の描画位置の調整 [um] 調整用の定数.Y→調整用Zoom値のY座標情報であるYDataZoom→UM
                double dTextIntervalSetY = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
                //文字の描画位置の調整ベクトル(角度情報と相対座標情報があります。)
                Vector2d oTextIntervalVector = new Vector2d(oControlStartPoint.ConvertToIRPoint2d, new Point2d(oControlStartPoint.X + dTextIntervalSetX, oControlStartPoint.Y + dTextIntervalSetY));
                //文字の描画位置の調整ベクトルに直交するベクトル
                Vector2d oOrthogonalTextIntervalVector = oTextIntervalVector.Plus90();
                // In polar mode the active controller must be a PolarCoordController; otherwise
                // the cast yields null and the switch below throws.
                var oPolarController = FrameContAna.ActiveController as PolarCoordController;
                //描画ベースポイントの移動　[(度)と(um)と調整用のVector]
                switch (oPolarController.Polarity)
                {
                    // For negative R polarities the anchor moves by +Z of the orthogonal vector
                    // horizontally and +X vertically; the components are swapped between the axes.
                    case PolarCoordController.E_Polarity.RMinusAPlus:
                    case PolarCoordController.E_Polarity.RMinusAMinus:
                        oControlStartPoint.X = oControlStartPoint.X + oOrthogonalTextIntervalVector.Z;
                        oControlStartPoint.Y = oControlStartPoint.Y + oOrthogonalTextIntervalVector.X;
                        bFlag = true;
                        break;
                    // For positive R polarities the horizontal shift is subtracted instead, so the
                    // text sits on the other side, and bFlag stays false.
                    case PolarCoordController.E_Polarity.RPlusAPlus:
                    case PolarCoordController.E_Polarity.RPlusAMinus:
                        oControlStartPoint.X = oControlStartPoint.X - oOrthogonalTextIntervalVector.Z;
                        oControlStartPoint.Y = oControlStartPoint.Y + oOrthogonalTextIntervalVector.X;
                        break;
                }
            }
            else
            {
                // Cartesian intervals use the same millimetre constant converted to micrometres
                // and divided by each axis's zoom.
                double TextIntervalX = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.XDataZoom;
                double TextIntervalY = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;

                // The vector's X part is the Y-zoom interval and its Z part is the X-zoom
                // interval, so the vector from Plus90 carries each axis's own offset back into the
                // matching axis.
                Vector2d oTextIntervalVector = new Vector2d(oControlStartPoint.ConvertToIRPoint2d, new Point2d(oControlStartPoint.X + TextIntervalY, oControlStartPoint.Y + TextIntervalX));
                Vector2d oOrthogonalTextIntervalVector = oTextIntervalVector.Plus90();

                // A positive text angle shifts the anchor by +X of the orthogonal vector, and zero
                // or a negative angle shifts it by -X; the vertical shift is always +Z.
                if (JudgeConstant.IsGreaterThan(oTextAngle.Angle, 0))
                {
                    oControlStartPoint.X = oControlStartPoint.X + oOrthogonalTextIntervalVector.X;
                    oControlStartPoint.Y = oControlStartPoint.Y + oOrthogonalTextIntervalVector.Z;
                }
                else
                {
                    oControlStartPoint.X = oControlStartPoint.X - oOrthogonalTextIntervalVector.X;
                    oControlStartPoint.Y = oControlStartPoint.Y + oOrthogonalTextIntervalVector.Z;
                }
            }
            //描画・計算用は.Net標準Fontクラスのほうを使用
            using (Font font = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point))
            {
                // The bounds are measured at the unshifted adjusted start point, so the dimension
                // line drawn along them is separate from the shifted text anchor.
                var oViewOrderedTextBounds = GetViewOrderedTextBounds(oStartAdjustPoint, eLocation, oTextAngle.Angle, sText, font);

                // TextInfo records the shifted anchor, the angle and the text colour for the
                // returned selection object.
                using (TextInfo oTextInfo = new TextInfo(oControlStartPoint.ConvertToIRPoint2d, eLocation, oTextAngle, sText, oTextColor, font))
                {
                    //dimension line
                    if (!bFlag)
                    {
                        // Bound corners come in graphic coordinates and are converted with GPtoDP
                        // before drawing; the line spans the bottom edge.
                        PointD oRightBottomPoint = DrawManager.GPtoDP(oViewOrderedTextBounds.RightBottom);
                        PointD oLeftBottom = DrawManager.GPtoDP(oViewOrderedTextBounds.LeftBottom);
                        oLayer.DrawLine(oRightBottomPoint, oLeftBottom, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                    }
                    else
                    {
                        // With bFlag set, the line spans the top edge of the text bounds instead.
                        PointD oRightTop = DrawManager.GPtoDP(oViewOrderedTextBounds.RightTop);
                        PointD oLeftTop = DrawManager.GPtoDP(oViewOrderedTextBounds.LeftTop);
                        oLayer.DrawLine(oRightTop, oLeftTop, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                    }


                    //extension dimension line
                    if (!oAssistWireBaseCrossPointStart.EpsilonEquals(oStartPoint, 1E-09))
                    {
                        //↓元のワンド寸法のextension dimension lineがずれなくなるため
                        oLayer.DrawShiftedLine(oStartPoint, 0, oAssistWireBaseCrossPointStart, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                    }
                    // An extension line is drawn only when the foot on the base line is more than
                    // 1e-9 away from the measured point, which skips zero-length lines.
                    if (!oAssistWireBaseCrossPointEnd.EpsilonEquals(oEndPoint, 1E-09))
                    {
                        //↓元のワンド寸法のextension dimension lineがずれなくなるため
                        oLayer.DrawShiftedLine(oEndPoint, 0, oAssistWireBaseCrossPointEnd, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                    }
                    //オフセット用ベースライン。ワンド寸法のXBetween/XMaxBetweenに当たる。
                    IRPointArray2d pArray;
                    // When IsInnerLines returns false, a connector to the base line and shifted
                    // inverted lines are drawn; when it returns true, a single line between the
                    // two feet is drawn.
                    if (!IsInnerLines(oStartAdjustPoint, oAssistWireBaseCrossPointStart, oAssistWireBaseCrossPointEnd))
                    {
                        // The connector goes to the foot of whichever measured point is closer in
                        // Z to the adjusted point. For adj.Z 0, start.Z 5 and end.Z 12 it goes to
                        // the start foot; a tie picks the end foot.
                        if (Math.Abs(oStartAdjustPoint.Z - oStartPoint.Z) < Math.Abs(oStartAdjustPoint.Z - oEndPoint.Z))
                        {
                            oLayer.DrawLine(oStartAdjustPoint, oAssistWireBaseCrossPointStart, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                        }
                        else
                        {
                            oLayer.DrawLine(oStartAdjustPoint, oAssistWireBaseCrossPointEnd, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                        }
                        // For two distinct feet, lines shifted by 20 with THORN_BACK caps and by
                        // 30 with rounded caps are drawn, and only the points of the 30 line are
                        // kept.
                        if (!oAssistWireBaseCrossPointStart.EpsilonEquals(oAssistWireBaseCrossPointEnd, 1E-09))
                        {
                            oLayer.DrawShiftedInvertedLine(oAssistWireBaseCrossPointStart, 20, oAssistWireBaseCrossPointEnd, 20, oColor, fLineWidth, DashStyle.Solid, ArrowCup.THORN_BACK);
                            pArray = oLayer.DrawShiftedInvertedLine(oAssistWireBaseCrossPointStart, 30, oAssistWireBaseCrossPointEnd, 30, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                        }
                        else
                        {
                            // When both feet coincide, the overload that also takes oVector is
                            // used, which gives a direction that two identical points cannot
                            // supply.
                            oLayer.DrawShiftedInvertedLine(oAssistWireBaseCrossPointStart, 20, oAssistWireBaseCrossPointEnd, 20, oVector, oColor, fLineWidth, DashStyle.Solid, ArrowCup.THORN_BACK);
                            pArray = oLayer.DrawShiftedInvertedLine(oAssistWireBaseCrossPointStart, 30, oAssistWireBaseCrossPointEnd, 30, oVector, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ROUNDED_LINE);
                        }

                    }
                    else
                    {
                        // Here the kept points are those of the plain line between the two feet.
                        pArray = oLayer.DrawLine(oAssistWireBaseCrossPointStart, oAssistWireBaseCrossPointEnd, oColor, fLineWidth, DashStyle.Solid, ArrowCup.THORN_BACK);
                    }

                    //文字描画
                    oLayer.DrawText(oControlStartPoint, eLocation, oTextAngle.Angle, sText, oTextColor, font, false);
                    // The returned text line spans the first two points that the last line-drawing
                    // call returned.
                    return new SelectDimensionLineTextLine(new TextLine(pArray[0], pArray[1], oColor, fLineWidth, oTextInfo));
                }
            }
        }

        /// <summary>
        /// テキストラインを描く。(元ワンドのZ方向寸法線の描画処理を参考に作成)
        /// </summary>
        /// <param name="oBasePoint">[um]Z座標を揃えるLineプロフと直交する位置を示す点</param>
        /// <param name="oCenterPoint">[um]寸法線の片割点</param>
        /// <param name="dRadius">[um]半径</param>
        /// <param name="sText">文字列</param>
        /// <param name="oColor">色</param>
        /// <param name="fLineWidth">線幅</param>
        public SelectDimensionLineTextLine DrawDLineProfileLine(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint, double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {

            // The base point is aligned against the circle centre before the direction of the
            // radial line is taken from it.
            IRPoint2d oBasePointAdjust = CheckAdjustBasePoint(oCenterPoint, oBasePoint);
            Circle2d cir = new Circle2d(oCenterPoint, dRadius);
            // The line runs through the centre toward the adjusted base point, so it meets the
            // circle at two opposite points.
            Line2d line = new Line2d(oCenterPoint, new Vector2d(oCenterPoint, oBasePointAdjust));
            // Indexes 0 and 1 are read below, so the circle is expected to yield two crossings.
            List<Point2d> pPointList = CrossPoint_LineCircle.Calc(line, cir);
            Point2d FixedPoint;
            // The crossing nearer to the base point is kept; a tie picks index 1. For centre
            // (0,0), radius 5 and base (10,0), the squared distances 25 and 225 select (5,0).
            if (oBasePointAdjust.DistanceSquared(pPointList[0]) < oBasePointAdjust.DistanceSquared(pPointList[1]))
            {
                FixedPoint = pPointList[0];
            }
            else
            {
                FixedPoint = pPointList[1];
            }
            // Clearing the list does not affect FixedPoint, which holds the chosen crossing.
            pPointList.Clear();

            // Hands off with the already-adjusted base point, which the point overload adjusts
            // again against the fixed point.
            return DrawDLineProfileLine(eLayer, oBasePointAdjust, FixedPoint, sText, oColor, oTextColor, fLineWidth, oFont);

        }

        /// <summary>
        /// テキストラインを描く。(元ワンドのZ方向寸法線の描画処理を参考に作成)
        /// </summary>
        /// <param name="oBasePoint">[um]Z座標を揃えるLineプロフと直交する位置を示す点</param>
        /// <param name="oFixedPoint">[um]寸法線の片割点</param>
        /// <param name="sText">文字列</param>
        /// <param name="oColor">色</param>
        /// <param name="fLineWidth">線幅</param>
        public SelectDimensionLineTextLine DrawDLineProfileLine(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {
            IDrawControl oLayer = this.LayerFromEnum(eLayer);
            fLineWidth = (float)GetWithDpiValue(fLineWidth);
            // The base point is aligned to the fixed point; both are then projected with
            // PointProfile so their horizontal order can be compared.
            IRPoint2d oBasePointAdjust = CheckAdjustBasePoint(oFixedPoint, oBasePoint);
            PointD undercorner = DrawManager.DrawElementProfiler.PointProfile(oFixedPoint);
            PointD otherside = DrawManager.DrawElementProfiler.PointProfile(oBasePointAdjust);

            //増減線の方向の設定
            E_BasePointLocation eLocation = E_BasePointLocation.BaseLeftCenter;
            // When the base lies left of the fixed point on the profile, the text is anchored at
            // its right centre and grows leftward; otherwise it is anchored at its left centre.
            if (otherside.X < undercorner.X)
            {
                eLocation = E_BasePointLocation.BaseRightCenter;
            }

            // The text anchor starts at the adjusted base point, with the data Z coordinate held
            // in Y.
            PointD oControlStartPoint = new PointD(oBasePointAdjust.X, oBasePointAdjust.Z);

            if (FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
            {
                //文字の描画位置の調整[度]→調整用の定数.X→調整用Zoom値のX角度情報であるXDataZoom→.RAD
                double dTextIntervalSetX = UnitChangeFunction.DegreeToRadian(TextInterval) / DrawManager.XDataZoom;
                //文字の描画位置の調整 [um] 調整用の定数.Y→調整用Zoom値のY座標情報であるYDataZoom→UM
                double dTextIntervalSetY = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
                //文字の描画位置の調整ベクトル(角度情報と相対座標情報があります。)
                Vector2d oTextIntervalVector = new Vector2d(oControlStartPoint.ConvertToIRPoint2d, new Point2d(oControlStartPoint.X + dTextIntervalSetX, oControlStartPoint.Y + dTextIntervalSetY));
                //文字の描画位置の調整ベクトルに直交するベクトル
                Vector2d oOrthogonalTextIntervalVector = oTextIntervalVector.Plus90();
                var oPolarController = FrameContAna.ActiveController as PolarCoordController;
                //描画ベースポイントの移動　[(度)と(um)と調整用のVector]
                switch (oPolarController.Polarity)
                {
                    // For positive R polarities both components of the orthogonal vector are
                    // subtracted, again with the Z and X components swapped between the axes.
                    case PolarCoordController.E_Polarity.RPlusAPlus:
                    case PolarCoordController.E_Polarity.RPlusAMinus:
                        oControlStartPoint.X = oControlStartPoint.X - oOrthogonalTextIntervalVector.Z;
                        oControlStartPoint.Y = oControlStartPoint.Y - oOrthogonalTextIntervalVector.X;
                        break;
                    // For negative R polarities both components are added, which places the text
                    // on the opposite side.
                    case PolarCoordController.E_Polarity.RMinusAPlus:
                    case PolarCoordController.E_Polarity.RMinusAMinus:
                        oControlStartPoint.X = oControlStartPoint.X + oOrthogonalTextIntervalVector.Z;
                        oControlStartPoint.Y = oControlStartPoint.Y + oOrthogonalTextIntervalVector.X;
                        break;
                }
            }
            else
            {
                // In Cartesian mode the anchor always moves by +X and +Z of the orthogonal vector,
                // whatever the text direction.
                double TextIntervalX = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.XDataZoom;
                double TextIntervalY = UnitChangeFunction.MMToUM(TextInterval) / DrawManager.YDataZoom;
                Vector2d oTextIntervalVector = new Vector2d(oControlStartPoint.ConvertToIRPoint2d, new Point2d(oControlStartPoint.X + TextIntervalY, oControlStartPoint.Y + TextIntervalX));
                Vector2d oOrthogonalTextIntervalVector = oTextIntervalVector.Plus90();

                oControlStartPoint.X = oControlStartPoint.X + oOrthogonalTextIntervalVector.X;
                oControlStartPoint.Y = oControlStartPoint.Y + oOrthogonalTextIntervalVector.Z;
            }

            //描画・計算用は.Net標準Fontクラスのほうを使用。
            using (Font font = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point))
            {
                // The bounds font size is DPI-scaled and rounded up. If GetWithDpiValue returns
                // 11.25, the size becomes 12. Drawing and text measurement use the unscaled font.
                using (Font TextFont = new Font(oFont.FontFamily, (float)(Math.Ceiling(GetWithDpiValue(oFont.Size))), oFont.Style, GraphicsUnit.Point))
                {
                    // The selection TextInfo uses angle 0 and the line colour, not the text
                    // colour.
                    using (TextInfo oTextInfo = new TextInfo(oControlStartPoint.ConvertToIRPoint2d, eLocation, new Angle2d(0), sText, oColor, TextFont))
                    {
                        var oViewOrderedTextBounds = GetViewOrderedTextBounds(oBasePointAdjust, eLocation, sText, TextFont);
                        PointD oLeftBottom = DrawManager.GPtoDP(oViewOrderedTextBounds.LeftBottom);
                        PointD oRightBottom = DrawManager.GPtoDP(oViewOrderedTextBounds.RightBottom);
                        PointD oReferencePoint = new PointD();
                        // The text height measured here sets both the arc radii and the leader
                        // extension.
                        Rectangle r = oLayer.GetTextSize(sText, font);

                        // Pixel thickness of the arc band; the outer radius r2 is the text height
                        // plus twice this value, for example 14 + 6 = 20.
                        int width = 3;
                        //↓オフセットする際に矢印の部分を除いてオフセットを行ったほうが、扱いやすいのでその調整。
                        int r1 = (int)GetWithOutDpiValue(r.Height);
                        int r2 = (int)GetWithOutDpiValue(r.Height) + 2 * width;
                        // The text height in pixels is converted to micrometres and divided by
                        // each axis's zoom. The leader extension and the text shift are twice the
                        // horizontal value.
                        double OffsetValuex = UnitChangeFunction.PixeltoUM(r.Height) / DrawManager.XDataZoom;
                        double OffsetValuey = UnitChangeFunction.PixeltoUM(r.Height) / DrawManager.YDataZoom;

                        IRPoint2d oFPoint;
                        IRPoint2d oBPoint;
                        // For left-anchored text, the leader runs from the fixed point through the
                        // left-bottom corner to a right-bottom corner pushed out by
                        // 2*OffsetValuex. The text anchor is shifted by the same amount.
                        if (eLocation == E_BasePointLocation.BaseLeftCenter)
                        {
                            oRightBottom.X += 2 * OffsetValuex;
                            oFPoint = oLeftBottom.ConvertToIRPoint2d;
                            oBPoint = oRightBottom.ConvertToIRPoint2d;
                            // The arc reference sits half a text height below the anchor, at the
                            // anchor's original X.
                            oReferencePoint = new PointD(oControlStartPoint.X, oControlStartPoint.Y - (OffsetValuey / 2));
                            oControlStartPoint.X += 2 * OffsetValuex;
                        }
                        else
                        {
                            // For right-anchored text, the left-bottom corner is pushed left
                            // instead. The leader passes through the right-bottom corner, and the
                            // text anchor is not moved.
                            oLeftBottom.X -= 2 * OffsetValuex;
                            oFPoint = oRightBottom.ConvertToIRPoint2d;
                            oBPoint = oLeftBottom.ConvertToIRPoint2d;
                            PointD oBP = DrawManager.GPtoDP(oViewOrderedTextBounds.LeftBottom);
                            PointD oFP = DrawManager.GPtoDP(oViewOrderedTextBounds.RightBottom);
                            // Bounds width plus the extension; corners at X 100 and 160 with
                            // OffsetValuex 5 give 60 + 10 = 70, which moves the arc reference that
                            // far left.
                            double dlength = Math.Abs((oBP.X - oFP.X)) + 2 * OffsetValuex;
                            oReferencePoint = new PointD(oControlStartPoint.X - dlength, oControlStartPoint.Y - (OffsetValuey / 2));
                        }
                        //dimension line
                        oLayer.DrawLine(oFixedPoint, oFPoint, oBPoint, oColor, fLineWidth, DashStyle.Solid, ArrowCup.ARROW);
                        // Draws the arc from 0 to 180 degrees between radii r1 and r2 with line
                        // width 1 and band width 3, in the text colour.
                        oLayer.DrawArcProfile(oReferencePoint, r1, r2, 0, 180, oTextColor, 1f, DashStyle.Solid, width);

                        //文字描画
                        oLayer.DrawText(oControlStartPoint, eLocation, 0, sText, oTextColor, font, false);

                        // The selection line runs from the fixed point to the far end of the
                        // extended leader.
                        return new SelectDimensionLineTextLine(new TextLine(oFixedPoint, oBPoint, oColor, fLineWidth, oTextInfo));
                    }
                }
            }
        }

        /// <summary>
        /// 任意の中心点から任意の半径で任意の角度から任意の角度までの円弧の描画を行います。(描画位置情報計算はおまけ)
        /// </summary>
        /// <param name="canvas">刻印対象の描画範囲</param>
        /// <param name="oCenter">矢印付き円弧の中心位置</param>
        /// <param name="oBasePoint">文字の描画場所に対する基準位置</param>
        /// <param name="dStartAngle">矢印付き円弧の開始角度</param>
        /// <param name="dEndAngle">矢印付き円弧の終了角度</param>
        /// <param name="oColor">矢印付き円弧の色</param>
        /// <param name="fLineWidth">矢印付き円弧の線の太さ</param>
        /// <param name="eDashStyle">点線・実線の選択</param>
        private Arc DrawArrowedArc(IDrawControl canvas, IRPoint2d oCenter, IRPoint2d oBasePoint, double dStartAngle, double dEndAngle, Color oColor, float fLineWidth, DashStyle eDashStyle)
        {
            //中心点をずらすためのピクセルZoom値
            const int ZOOM = 30;

            //「ずらし位置となる点」と「円弧の中心点」の間の角度を求める。(Radian)
            IRPoint2d oMovedPoint = CheckAdjustBasePoint(oCenter, oBasePoint);
            // Atan2 gives the direction of the moved point from the centre in the range -π to π.
            // For example, a point straight below gives -π/2, and normalisation below turns it
            // into 3π/2.
            Angle2d oAngle = new Angle2d(Math.Atan2(oMovedPoint.Z - oCenter.Z, oMovedPoint.X - oCenter.X));

            //求めた角度を、0[Radian]～6.28...[Radian]の範囲内に丸めこむ。
            oAngle.Normal360();

            //始角と終角が等しい場合
            if (JudgeConstant.IsEqual(dStartAngle, dEndAngle))
            {
                //そのまま円弧を描画して抜ける。
                return canvas.DrawViewBaseShiftedInvertedArc(
                  oCenter, oMovedPoint, dStartAngle, ZOOM, dEndAngle, ZOOM,
                  oColor, fLineWidth, eDashStyle, ArrowCup.THORN_BACK
                  );
            }

            //中心点をずらすための角度の比較値
            bool bIsInner =
              (dStartAngle < oAngle.Angle) && (oAngle.Angle < dEndAngle)
              || Angle2d.IsInner(oAngle, new Angle2d(dStartAngle), new Angle2d(dEndAngle));   //一見冗長に見えるけど仕様です

            //検出がヘマした場合の保障的判定
            if (bIsInner == false && JudgeConstant.IsZero(dStartAngle, 0))
            {
                // When the start angle is zero, the test is retried with 2π in place of the start,
                // relying on Angle2d.IsInner for the wrapped case.
                bIsInner =
                    (6.283185307179586 < oAngle.Angle) && (oAngle.Angle < dEndAngle) ||
                    Angle2d.IsInner(oAngle, new Angle2d(6.283185307179586), new Angle2d(dEndAngle));

            }
            // When the end angle is zero, 2π replaces the end. For start 3π/2 and direction 7π/4
            // the first test fails, but 3π/2 < 7π/4 < 2π succeeds.
            if (bIsInner == false && JudgeConstant.IsZero(dEndAngle, 0))
            {
                bIsInner = (dStartAngle < oAngle.Angle) && (oAngle.Angle < 6.283185307179586) ||
                  Angle2d.IsInner(oAngle, new Angle2d(dStartAngle), new Angle2d(6.283185307179586));

            }
            // An end below the start means the arc crosses zero, so the end is lifted by 2π. For
            // start 5.5, end 0.5 and direction 6.0, the test 5.5 < 6.0 < 6.78 succeeds.
            if (bIsInner == false && JudgeConstant.IsLessThan(dEndAngle, dStartAngle))
            {
                bIsInner =
                    (dStartAngle < oAngle.Angle) && (oAngle.Angle < dEndAngle + 6.283185307179586) ||
                    Angle2d.IsInner(oAngle, new Angle2d(dStartAngle), new Angle2d(dEndAngle));

                // For starts of π/2 or more, a direction just past zero is lifted by 2π. For start
                // 5.5, end 0.5 and direction 0.2, the lifted value 6.48 lies between 5.5 and 6.78.
                if (bIsInner == false && JudgeConstant.IsGreaterEqual(dStartAngle, 1.5707963267948966))
                {
                    bIsInner =
                  (dStartAngle < oAngle.Angle + 6.283185307179586) && (oAngle.Angle + 6.283185307179586) < (dEndAngle + 6.283185307179586) ||
                  Angle2d.IsInner(new Angle2d(oAngle.Angle + 6.283185307179586), new Angle2d(dStartAngle), new Angle2d(dEndAngle));
                }

            }
            //中心点がスタート角とエンド角の間にある場合
            if (bIsInner)
            {
                //そのまま円弧を描画して抜ける。
                return canvas.DrawViewBasedArc(
                  oCenter, oMovedPoint, dStartAngle, dEndAngle,
                  oColor, fLineWidth, eDashStyle, ArrowCup.THORN_BACK
                  );

            }
            else
            {

                //ベースポイントの向きによって、描画位置をずらす。
                return canvas.DrawViewBaseShiftedInvertedArc(
                  oCenter, oMovedPoint, dStartAngle, ZOOM, dEndAngle, ZOOM,
                  oColor, fLineWidth, eDashStyle, ArrowCup.THORN_BACK
                  );
            }


        }


    }
}
