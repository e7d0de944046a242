/*
 * Draws three kinds of dimension line on a chosen layer: a radius or diameter difference, a
 * roundness, and an X distance. Each one first passes the user's base point through
 * CheckAdjustBasePoint. The radius-difference method works out the two base-side arc ends around a
 * fixed point. It then passes their midpoint and half-distance to DrawDLineDiameter. The roundness
 * method finds the circle point nearest the base point and hands both to DrawDLineFixedPosition.
 * The X-distance method draws its own extension lines, arrowed dimension line, underline and text,
 * and returns the result as a selectable text line.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 寸法線の描画を行うコントローラクラスです。
    /// </summary>
    public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl
    {
        #region Events
        #endregion ▲ Events ▲

        #region Constructors
        #endregion ▲ Constructors ▲

        #region Indexers
        #endregion ▲ Indexers ▲

        #region Methods

        #region IDcslController メンバ

        /// <summary>
        /// 半径差、直径差寸法線を描画する。
        /// </summary>
        /// <param name="eLayer"></param>
        /// <param name="oBasePoint"></param>
        /// <param name="oFixedPoint"></param>
        /// <param name="oStartPoint"></param>
        /// <param name="oEndPoint"></param>
        /// <param name="sText"></param>
        /// <param name="oColor"></param>
        /// <param name="oTextColor"></param>
        /// <param name="fLineWidth"></param>
        /// <param name="oFont"></param>
        /// <returns></returns>
        public SelectDimensionLineTextLine DrawDLineRadiusDiffrence(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {
            // Line width is scaled by DPI once here; the original fLineWidth is what gets
            // forwarded to DrawDLineDiameter at the end.
            IDrawControl oLayer = LayerFromEnum(eLayer);
            float fWidth = (float)GetWithDpiValue(fLineWidth);

            //画面上で矢印の向きを横や上下からきれいに線を引けるようにする為にいじくる
            IRPoint2d oTmp1;
            // oTmp1 serves two purposes: its direction from the fixed point gives the base angle,
            // and it is later compared with the computed midpoint to choose the diameter line's
            // base.
            oTmp1 = CheckAdjustBasePoint(oFixedPoint, oBasePoint);

            //oFixedPoint-oTmp1とoFiexdPoint-oStartPoint(OR oEndPoint)のベクトルの角度が近くなるようにする

            Vector2d tmp1 = new Vector2d(oFixedPoint, oTmp1);
            // Only the angle of this unit vector is used, through oAngleBase below.
            tmp1.Normalize();

            Vector2d oVectorStart, oVectorEnd;
            // When all three points coincide no direction can be formed, so both vectors fall back
            // to the +X unit vector and the end and start angles both become 0.
            if(oFixedPoint.Equals(oStartPoint) && oStartPoint.Equals(oEndPoint))
            {
                oVectorEnd = new Vector2d(1, 0);
                oVectorStart = new Vector2d(1, 0);
            }
            else
            {
                //数値が逆あった場合に逆にしておく
                if (oFixedPoint.Equals(oStartPoint))
                {
                    // Swapping ensures oStartPoint is a point distinct from oFixedPoint whenever
                    // any such point exists, because the all-equal case was handled above.
                    Point2d oTmp = new Point2d(oStartPoint);
                    oStartPoint = oEndPoint;
                    oEndPoint = oTmp;
                }


                // Note the crossed naming: oVectorEnd points toward oStartPoint and oVectorStart
                // toward oEndPoint, and the arcs below follow that pairing.
                if (!oFixedPoint.Equals(oStartPoint))
                {
                    oVectorEnd = new Vector2d(oFixedPoint, oStartPoint);
                }
                else
                {
                    oVectorEnd = new Vector2d(oFixedPoint, oEndPoint);
                }
                oVectorEnd.Normalize();

                // If oEndPoint coincides with the fixed point, this falls back to the oStartPoint
                // direction, so both vectors and both angles become equal.
                if (!oFixedPoint.Equals(oEndPoint))
                {
                    oVectorStart = new Vector2d(oFixedPoint, oEndPoint);
                }
                else
                {
                    oVectorStart = new Vector2d(oFixedPoint, oStartPoint);
                }
                oVectorStart.Normalize();
            }

            // All three angles are normalized with Normal360, so the range comparisons below work
            // within a single turn.
            Angle2d oAngleBase = new Angle2d(tmp1.Angle()); oAngleBase.Normal360();
            Angle2d oAngleEnd = new Angle2d(oVectorEnd.Angle()); oAngleEnd.Normal360();
            Angle2d oAngleStart = new Angle2d(oVectorStart.Angle()); oAngleStart.Normal360();
            // This is the signed angle from oVectorEnd to oVectorStart; its sign decides whether
            // the pair must be swapped into a consistent rotational order.
            double dCross = oVectorEnd.Angle(oVectorStart);

            IRPoint2d oStartPoint1, oEndPoint1;
            double dTmp;
            if (dCross < 0)
            {
                // On a negative sign, the angles are exchanged and so are the points they belong
                // to, so that oAngleEnd stays paired with oStartPoint1 and oAngleStart with
                // oEndPoint1.
                dTmp = oAngleEnd.Angle;
                oAngleEnd.Angle = oAngleStart.Angle;
                oAngleStart.Angle = dTmp;
                oStartPoint1 = oEndPoint;
                oEndPoint1 = oStartPoint;
            }
            else
            {
                oStartPoint1 = oStartPoint;
                oEndPoint1 = oEndPoint;
            }

            // The bisector of the two point angles is used only in the outside case, where its
            // opposite direction serves as the reference for judging.
            Angle2d oAngle = new Angle2d(oAngleEnd.Bisector(oAngleStart));
            oAngle.Normal360();


            PointArray2d pnts = new PointArray2d(2);
            //oStartPoint==〉矢印の始まり、oEndPoint==〉矢印の終わり
            if (Angle2d.IsInner(oAngleBase, oAngleEnd, oAngleStart))//中心選択
            {
                Arc oArc1 = oLayer.DrawViewBaseShiftedInvertedArc(oFixedPoint, oStartPoint1, oAngleEnd.Angle, 0, oAngleBase.Angle, 10, oColor, fWidth, DashStyle.Solid, ArrowCup.None);
                Arc oArc2 = oLayer.DrawViewBaseShiftedInvertedArc(oFixedPoint, oEndPoint1, oAngleBase.Angle, 10, oAngleStart.Angle, 0, oColor, fWidth, DashStyle.Solid, ArrowCup.None);
                // pnts collects the base-side ends of the two arcs: the end of the first and the
                // start of the second.
                pnts[0] = oArc1.EndPoint; pnts[1] = oArc2.StartPoint;
            }
            else // 外側選択
            {
                // oAngleJudge points opposite the bisector, into the gap outside the two point
                // directions.
                Angle2d oAngleJudge = new Angle2d(oAngle.Angle + Math.PI);
                oAngleJudge.Normal360();
                bool isAngle1In;

                double dStartAngle = oAngle.Angle;
                double dEndAngle = oAngleBase.Angle;
                // When the judge angle exceeds π, angles in (0, π] are lifted by 2π so the
                // comparison runs on one continuous range. For example, a bisector of 0.5 rad
                // gives a judge of about 3.64. A base angle of 1.0 becomes about 7.28 and the
                // start angle becomes about 6.78. Then 7.28 > 3.64 holds but 7.28 <= 6.78 fails,
                // so isAngle1In ends up false.
                if (JudgeConstant.IsGreaterThan(oAngleJudge.Angle, Math.PI))
                {
                    if (JudgeConstant.IsGreaterThan(dStartAngle, 0) && JudgeConstant.IsLessEqual(dStartAngle, Math.PI)) dStartAngle = dStartAngle + (2d * Math.PI);
                    if (JudgeConstant.IsGreaterThan(dEndAngle, 0) && JudgeConstant.IsLessEqual(dEndAngle, Math.PI)) dEndAngle = dEndAngle + (2d * Math.PI);
                }
                isAngle1In = dEndAngle > oAngleJudge.Angle;
                if (isAngle1In)
                {
                    isAngle1In = dEndAngle <= dStartAngle;
                    // A bisector of exactly 0 is compared as 2π instead, because zero sits at the
                    // wrap point.
                    if (dStartAngle == 0) isAngle1In = dEndAngle <= dStartAngle + (2 * Math.PI);
                }
                // Both branches still gather the base-side arc ends. Here the arcs run from the
                // point angles toward the base, so EndPoint is taken. In the else branch they
                // start at the base, so StartPoint is taken.
                if (!isAngle1In)
                {
                    Arc oArc1 = oLayer.DrawViewBaseShiftedInvertedArc(oFixedPoint, oStartPoint1, oAngleEnd.Angle, 0, oAngleBase.Angle, 10, oColor, fWidth, DashStyle.Solid, ArrowCup.None);
                    Arc oArc2 = oLayer.DrawViewBaseShiftedInvertedArc(oFixedPoint, oEndPoint1, oAngleStart.Angle, 0, oAngleBase.Angle, 10, oColor, fWidth, DashStyle.Solid, ArrowCup.None);
                    pnts[0] = oArc1.EndPoint; pnts[1] = oArc2.EndPoint;
                }
                else
                {
                    Arc oArc1 = oLayer.DrawViewBaseShiftedInvertedArc(oFixedPoint, oStartPoint1, oAngleBase.Angle, 10, oAngleEnd.Angle, 0, oColor, fWidth, DashStyle.Solid, ArrowCup.None);
                    Arc oArc2 = oLayer.DrawViewBaseShiftedInvertedArc(oFixedPoint, oEndPoint1, oAngleBase.Angle, 10, oAngleStart.Angle, 0, oColor, fWidth, DashStyle.Solid, ArrowCup.None);
                    pnts[0] = oArc1.StartPoint; pnts[1] = oArc2.StartPoint;
                }
            }

            // oTmp2 is the midpoint of the two base-side ends in X/Z, and dTmp2 is half their
            // separation. For example, (0,0) and (4,0) give the midpoint (2,0) and a radius of 2
            // for the diameter line.
            Point2d oTmp2 = new Point2d();
            oTmp2.X = (pnts[0].X + pnts[1].X) / 2.0;
            oTmp2.Z = (pnts[0].Z + pnts[1].Z) / 2.0;

            double dTmp2 = oTmp2.Distance(new Point2d(pnts[0].X, pnts[0].Z));
            // A zero half-distance is replaced by 1e-6, so DrawDLineDiameter always receives a
            // positive radius.
            if (JudgeConstant.IsZero(dTmp2)) dTmp2 = 1.0e-6;

            // If the adjusted base point lands exactly on the midpoint, oEndPoint is used as the
            // base instead, so the diameter line still has a direction.
            if (!oTmp1.Equals(oTmp2))
                return DrawDLineDiameter(eLayer, oTmp1, oTmp2, dTmp2, sText, oColor, oTextColor, fLineWidth, oFont);
            else
                return DrawDLineDiameter(eLayer, oEndPoint, oTmp2, dTmp2, sText, oColor, oTextColor, fLineWidth, oFont);
        }


        /// <summary>
        /// 真円度寸法線を描画する。
        /// </summary>
        /// <param name="eLayer"></param>
        /// <param name="oBasePoint"></param>
        /// <param name="oCenterPoint"></param>
        /// <param name="dRadius"></param>
        /// <param name="sText"></param>
        /// <param name="oColor"></param>
        /// <param name="oTextColor"></param>
        /// <param name="fLineWidth"></param>
        /// <param name="oFont"></param>
        /// <returns></returns>
        public SelectDimensionLineTextLine DrawDLineRoundness(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oCenterPoint, double dRadius, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {
            // The circle is built around oCenterPoint, and the line runs from the center toward
            // the adjusted base point, so it meets the circle on both sides.
            IRPoint2d oTmp1 = CheckAdjustBasePoint(oCenterPoint, oBasePoint);
            Circle2d circle = new Circle2d(oCenterPoint, dRadius);
            Line2d line = new Line2d(oCenterPoint, new Vector2d(oCenterPoint, oTmp1));
            List<Point2d> oList = CrossPoint_LineCircle.Calc(line, circle);
            Point2d oTmp2;
            // The code expects two intersection points and keeps the one nearer the base point.
            // For example, center (0,0), radius 5 and base (10,0) give (5,0) and (-5,0), and (5,0)
            // is kept. Fewer than two results would make the indexing throw.
            if (oTmp1.DistanceSquared(oList[0]) < oTmp1.DistanceSquared(oList[1])) oTmp2 = oList[0]; else oTmp2 = oList[1];
            oList.Clear();

            // The dimension is drawn from the adjusted base point to that nearest point on the
            // circle.
            return DrawDLineFixedPosition(eLayer, oTmp1, oTmp2, sText, oColor, oTextColor, fLineWidth, oFont);
        }

        /// <summary>
        /// X距離寸法線を描画する。
        /// </summary>
        /// <param name="eLayer"></param>
        /// <param name="oBasePoint"></param>
        /// <param name="oStartPoint"></param>
        /// <param name="oEndPoint"></param>
        /// <param name="oVector"></param>
        /// <param name="sText"></param>
        /// <param name="oColor"></param>
        /// <param name="oTextColor"></param>
        /// <param name="fLineWidth"></param>
        /// <param name="oFont"></param>
        /// <returns></returns>
        public SelectDimensionLineTextLine DrawDLineXDistance(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, IRVector2d oVector, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
        {
            IDrawControl oLayer = LayerFromEnum(eLayer);

            // The Graphics object is used only for its DpiY in the width conversion below.
            Graphics grp = Graphics.FromImage(oLayer.Image);
            fLineWidth = (float)GetWithDpiValue(fLineWidth);

            // The base point is adjusted against the start point first, and that result is then
            // adjusted against the end point.
            IRPoint2d oTmp1 = CheckAdjustBasePoint(oStartPoint, oBasePoint);
            oTmp1 = CheckAdjustBasePoint(oEndPoint, oTmp1);

            //X方向とY方向の表示倍率の比
            double dDiv = DrawManager.XDataZoom / DrawManager.YDataZoom;

            Line2d oLine = new Line2d(oTmp1, oVector);
            // This is the perpendicular to oVector in screen terms. Its components are scaled by
            // the X/Y zoom ratio so that it still looks perpendicular when the two axes are zoomed
            // differently. For example, direction (1,0) with dDiv 2 gives (0,2).
            Vector2d oTmp2 = new Vector2d((-1 * oLine.Direction.Z) / dDiv, oLine.Direction.X * dDiv);
            // Each measured point is projected along that perpendicular onto the dimension line
            // through the base point; oPnt1 and oPnt2 are the ends of the dimension line.
            Point2d oPnt1 = CrossPoint_LineLine.Calc(new Line2d(oStartPoint, oTmp2), oLine);
            Point2d oPnt2 = CrossPoint_LineLine.Calc(new Line2d(oEndPoint, oTmp2), oLine);

            //20090814 FDIS矢印先端描画修正
            double dBaseWidth = UnitChangeFunction.MMToUM(UnitChangeFunction.PixeltoMM((int)fLineWidth, grp.DpiY));  // fLineWidthはpixelで指定されているから
            dBaseWidth = GetWithDpiValue(dBaseWidth / DrawManager.YDataZoom);                // 寸法幅/画面zoom率
            // ベース描画基点作成
            PointD oBase = new PointD(oTmp1.X, oTmp1.Z);

            // The text angle follows the angle of oVector, and the text is anchored at its bottom
            // center.
            double dTmp3 = oVector.Angle();
            E_BasePointLocation eBasePoint = E_BasePointLocation.BottomCenter;
            Angle2d oAngleText = CreateTextAngle(dTmp3);
            if (this.FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord) // 極座標系
            {
                // In polar mode the X step treats TextInterval as degrees, while the Y step treats
                // it as millimetres converted to micrometres. Each is divided by its own axis
                // zoom.
                double dIntervalOfPulse = UnitChangeFunction.DegreeToRadian(this.TextInterval) / DrawManager.XDataZoom;
                double dIntervalOfTheta = UnitChangeFunction.MMToUM(this.TextInterval) / DrawManager.YDataZoom;

                Vector2d oVecP = new Vector2d(oBase.ConvertToIRPoint2d, new Point2d(oBase.X + dIntervalOfPulse, oBase.Y + dIntervalOfTheta));
                Vector2d oVecV = oVecP.Plus90();

                // This mode assumes the active controller is a PolarCoordController; any other
                // type leaves the variable null and the switch throws.
                PolarCoordController o_PolarController = this.FrameContAna.ActiveController as PolarCoordController;
                switch (o_PolarController.Polarity)
                {
                    case PolarCoordController.E_Polarity.RPlusAPlus:
                    case PolarCoordController.E_Polarity.RPlusAMinus:
                        // The perpendicular offset is applied with its components crossed (Z into
                        // X, X into Y). Its sign depends on the polarity of R only.
                        oBase.X = oBase.X - oVecV.Z;
                        oBase.Y = oBase.Y - oVecV.X;
                        break;
                    case PolarCoordController.E_Polarity.RMinusAPlus:
                    case PolarCoordController.E_Polarity.RMinusAMinus:
                        oBase.X = oBase.X + oVecV.Z;
                        oBase.Y = oBase.Y + oVecV.X;
                        break;
                }
            }
            else // 直交座標系
            {
                //20100202 文字線間を寸法線の半分にするようにBaseClass内で修正してあるため、ここで少しずらす
                double dIntervalOfHeight = UnitChangeFunction.MMToUM(this.TextInterval) / DrawManager.XDataZoom;
                double dIntervalOfWidth = UnitChangeFunction.MMToUM(this.TextInterval) / DrawManager.YDataZoom;
                Vector2d oVecP = new Vector2d(oBase.ConvertToIRPoint2d, new Point2d(oBase.X + dIntervalOfWidth, oBase.Y + dIntervalOfHeight));
                Vector2d oVecV = oVecP.Plus90();
                // In Cartesian mode the text is moved off the line by the perpendicular of the
                // interval vector. The X shift follows the sign of the text angle, while the Y
                // shift is always added.
                if (JudgeConstant.IsGreaterThan(oAngleText.Angle, 0.0))
                {
                    oBase.X = oBase.X + oVecV.X;
                    oBase.Y = oBase.Y + oVecV.Z;
                }
                else
                {
                    oBase.X = oBase.X - oVecV.X;
                    oBase.Y = oBase.Y + oVecV.Z;
                }
            }

            // oFont1 keeps the caller's size and is used for the drawn text. oFont2 is DPI-scaled
            // and rounded up, and is used for the bounds and the TextInfo. Both are disposed when
            // the block exits.
            using (Font oFont1 = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point))
            using (Font oFont2 = new Font(oFont.FontFamily, (float)Math.Ceiling(GetWithDpiValue(oFont.Size)), oFont.Style, GraphicsUnit.Point))
            {
                TextBounds oTextBounds = GetViewOrderedTextBounds(oTmp1, eBasePoint, oAngleText.Angle, sText, oFont2);
                using (TextInfo oTextInfo = new TextInfo(oBase.ConvertToIRPoint2d, eBasePoint, oAngleText, sText, oTextColor, oFont2))
                {
                    PointD oLeftPnt, oRightPnt;
                    // eBasePoint is BottomCenter here, so the final else supplies the underline
                    // ends: the bottom edge of the text bounds, converted by GPtoDP.
                    if (eBasePoint == E_BasePointLocation.LeftBottom)
                    {
                        oLeftPnt = DrawManager.GPtoDP(oTextBounds.LeftBottom);
                        oRightPnt = DrawManager.GPtoDP(oTextBounds.RightBottom);
                    }
                    if (eBasePoint == E_BasePointLocation.TopCenter)
                    {
                        oLeftPnt = DrawManager.GPtoDP(oTextBounds.RightTop);
                        oRightPnt = DrawManager.GPtoDP(oTextBounds.LeftTop);
                    }
                    else
                    {
                        oLeftPnt = DrawManager.GPtoDP(oTextBounds.RightBottom);
                        oRightPnt = DrawManager.GPtoDP(oTextBounds.LeftBottom);
                    }

                    // This underline runs beneath the text.
                    oLayer.DrawLine(oLeftPnt, oRightPnt, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);

                    //側線（描画の基準になる線）の描画
                    //20090814 FDIS原点線込みの末端部補正
                    if (!oPnt1.EpsilonEquals(oStartPoint, 1.0e-9)) oLayer.DrawShiftedLine(oStartPoint, 0, oPnt1, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);
                    if (!oPnt2.EpsilonEquals(oEndPoint, 1.0e-9)) oLayer.DrawShiftedLine(oEndPoint, 0, oPnt2, 10, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);

                    IRPointArray2d ptResult;
                    //寸法線の描画
                    if (!IsInnerLines(oTmp1, oPnt1, oPnt2))
                    {
                        // If the base point lies outside the span, a leader joins it to whichever
                        // projection belongs to the point nearer in X.
                        if (Math.Abs(oTmp1.X - oStartPoint.X) < Math.Abs(oTmp1.X - oEndPoint.X)) oLayer.DrawLine(oTmp1, oPnt1, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);
                        else oLayer.DrawLine(oTmp1, oPnt2, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);

                        // When the projections coincide, the overload taking oVector is used,
                        // because two equal points give no direction. The line is drawn with
                        // double arrows at shift 20 and again plainly at shift 30, and the second
                        // drawing supplies ptResult.
                        if (!oPnt1.EpsilonEquals(oPnt2, 1.0e-9))
                        {
                            oLayer.DrawShiftedInvertedLine(oPnt1, 20, oPnt2, 20, oColor, fLineWidth, DashStyle.Solid, ArrowCup.Double);
                            ptResult = oLayer.DrawShiftedInvertedLine(oPnt1, 30, oPnt2, 30, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);
                        }
                        else
                        {
                            oLayer.DrawShiftedInvertedLine(oPnt1, 20, oPnt2, 20, oVector, oColor, fLineWidth, DashStyle.Solid, ArrowCup.Double);
                            ptResult = oLayer.DrawShiftedInvertedLine(oPnt1, 30, oPnt2, 30, oVector, oColor, fLineWidth, DashStyle.Solid, ArrowCup.None);
                        }
                    }
                    else
                    {
                        // With the base point inside the span, a single double-arrowed line
                        // between the projections is enough.
                        ptResult = oLayer.DrawLine(oPnt1, oPnt2, oColor, fLineWidth, DashStyle.Solid, ArrowCup.Double);
                    }

                    oLayer.DrawText(oBase, eBasePoint, oAngleText.Angle, sText, oTextColor, oFont1, false);

                    // The returned selection uses the first two points of ptResult together with
                    // the DPI-scaled text info.
                    TextLine textLine = new TextLine(ptResult[0], ptResult[1], oColor, fLineWidth, oTextInfo);
                    return new SelectDimensionLineTextLine(textLine);
                }
            }
        }
        #endregion ▲ IDcslController メンバ ▲
        #endregion ▲ Methods ▲
    }

}
