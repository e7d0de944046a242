// Stand-in for the maker's Drawing toolkit (not in this tree): the layer behind IDrawControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Calc2d.Calc.Area.Area;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// A drawing layer of a ViewControl: a bitmap of the view's layer area, drawn with GDI+ in data coordinates.
    /// </summary>
    internal partial class DrawLayer : IDrawControl, IDrawElementProfiler, IDisposable
    {
        #region Fields

        private readonly ViewControl moView;
        private Bitmap moImage;
        private bool mtHighQuality;
        private Rectangle? moAlternativeClip;

        #endregion

        #region Constructors

        /// <summary>
        /// A layer of the given view.
        /// </summary>
        internal DrawLayer(ViewControl oView)
        {
            this.moView = oView;
            this.moImage = new Bitmap(1, 1);
        }

        #endregion

        #region Properties

        /// <inheritdoc/>
        public RectangleD Bounds
        {
            get { return this.moView.CurrentViewData; }
        }

        /// <inheritdoc/>
        public double HZoom
        {
            get { return this.moView.XZoom; }
        }

        /// <inheritdoc/>
        public double VZoom
        {
            get { return this.moView.YZoom; }
        }

        /// <inheritdoc/>
        public Image Image
        {
            get { return this.moImage; }
        }

        /// <inheritdoc/>
        public Size PhisicalSize
        {
            get { return this.moImage.Size; }
        }

        #endregion

        #region Layer

        /// <summary>
        /// Makes a new bitmap of the given size, filled with the back colour; a layer that has that size and resolution keeps its drawing.
        /// </summary>
        internal void Resize(Size oSize)
        {
            if (this.moImage.Size == new Size(Math.Max(oSize.Width, 1), Math.Max(oSize.Height, 1)) && this.moImage.HorizontalResolution == this.moView.ImageDpi)
            {
                return;
            }
            this.moImage.Dispose();
            this.moImage = new Bitmap(Math.Max(oSize.Width, 1), Math.Max(oSize.Height, 1));
            this.moImage.SetResolution(this.moView.ImageDpi, this.moView.ImageDpi);
            this.Clear();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.moImage.Dispose();
        }

        /// <summary>
        /// Graphics on the bitmap with the quality and clip now set.
        /// </summary>
        private Graphics Open()
        {
            Graphics loGraphics = Graphics.FromImage(this.moImage);
            loGraphics.SmoothingMode = this.mtHighQuality ? SmoothingMode.AntiAlias : SmoothingMode.None;
            loGraphics.TextRenderingHint = this.mtHighQuality ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
            if (this.moAlternativeClip.HasValue)
            {
                Rectangle loClip = this.moAlternativeClip.Value;
                loClip.Offset(-this.moView.LayerX, -this.moView.LayerY);
                loGraphics.SetClip(loClip);
            }
            return loGraphics;
        }

        /// <summary>
        /// A data point as a pixel of the bitmap.
        /// </summary>
        private PointF ToPixel(PointD oDataPoint)
        {
            PointD loPoint = this.moView.DPtoGP(oDataPoint);
            return new PointF((float)(loPoint.X - this.moView.LayerX), (float)(loPoint.Y - this.moView.LayerY));
        }

        /// <summary>
        /// Draws lines through pixel point pairs with one pen.
        /// </summary>
        private void DrawPixelLines(IList<PointF> oPoints, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            using (Graphics loGraphics = this.Open())
            using (Pen loPen = DrawTool.CreatePen(oColor, fWidth, eDashStyle, eArrowCup))
            {
                for (int i = 0; i + 1 < oPoints.Count; i += 2)
                {
                    loGraphics.DrawLine(loPen, oPoints[i], oPoints[i + 1]);
                }
            }
        }

        /// <inheritdoc/>
        public void Clear()
        {
            using (Brush loBrush = new SolidBrush(this.moView.BackColor))
            {
                this.Clear(loBrush);
            }
        }

        /// <inheritdoc/>
        public void Clear(Brush oBrush)
        {
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            {
                loGraphics.FillRectangle(oBrush, 0, 0, this.moImage.Width, this.moImage.Height);
            }
        }

        /// <inheritdoc/>
        public void SetHightQuality()
        {
            this.mtHighQuality = true;
        }

        /// <inheritdoc/>
        public void SetLowQuality()
        {
            this.mtHighQuality = false;
        }

        /// <inheritdoc/>
        public void SetAlternativeClip(Rectangle oClip)
        {
            this.moAlternativeClip = oClip;
        }

        /// <inheritdoc/>
        public void ResetAlternativeClip()
        {
            this.moAlternativeClip = null;
        }

        #endregion

        #region Lines

        /// <inheritdoc/>
        public void DrawGridVertical(double dStart, double dPitch, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            RectangleD loBounds = this.Bounds;
            List<PointF> loPoints = new List<PointF>();
            for (double ldX = dStart; dPitch > 0.0 && ldX <= loBounds.Right; ldX += dPitch)
            {
                loPoints.Add(this.ToPixel(new PointD(ldX, loBounds.Top)));
                loPoints.Add(this.ToPixel(new PointD(ldX, loBounds.Bottom)));
            }
            this.DrawPixelLines(loPoints, oColor, fWidth, eDashStyle, ArrowCup.None);
        }

        /// <inheritdoc/>
        public void DrawGridHorizontal(double dStart, double dPitch, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            RectangleD loBounds = this.Bounds;
            List<PointF> loPoints = new List<PointF>();
            for (double ldY = dStart; dPitch > 0.0 && ldY <= loBounds.Bottom; ldY += dPitch)
            {
                loPoints.Add(this.ToPixel(new PointD(loBounds.Left, ldY)));
                loPoints.Add(this.ToPixel(new PointD(loBounds.Right, ldY)));
            }
            this.DrawPixelLines(loPoints, oColor, fWidth, eDashStyle, ArrowCup.None);
        }

        /// <inheritdoc/>
        public void DrawInfiliteVerticalLine(double dX, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            this.DrawGridVertical(dX, double.MaxValue, oColor, fWidth, eDashStyle);
        }

        /// <inheritdoc/>
        public void DrawInfiniteHorizontalLine(double dY, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            this.DrawGridHorizontal(dY, double.MaxValue, oColor, fWidth, eDashStyle);
        }

        /// <inheritdoc/>
        public PointD[] InfiniteLineClipPoints(PointD oPoint, double dAngle)
        {
            RectangleD loBounds = this.Bounds;
            double ldCos = Math.Cos(dAngle);
            double ldSin = Math.Sin(dAngle);
            // The line's parameter range inside the bounds, slab by slab.
            double ldMin = double.NegativeInfinity;
            double ldMax = double.PositiveInfinity;
            if (!Clip(oPoint.X, ldCos, loBounds.Left, loBounds.Right, ref ldMin, ref ldMax)
                || !Clip(oPoint.Y, ldSin, loBounds.Top, loBounds.Bottom, ref ldMin, ref ldMax))
            {
                return new PointD[0];
            }
            return new PointD[]
            {
                new PointD(oPoint.X + ldMin * ldCos, oPoint.Y + ldMin * ldSin),
                new PointD(oPoint.X + ldMax * ldCos, oPoint.Y + ldMax * ldSin)
            };
        }

        private static bool Clip(double dStart, double dStep, double dLow, double dHigh, ref double dMin, ref double dMax)
        {
            if (Math.Abs(dStep) < 1e-15)
            {
                return dLow <= dStart && dStart <= dHigh;
            }
            double ldA = (dLow - dStart) / dStep;
            double ldB = (dHigh - dStart) / dStep;
            dMin = Math.Max(dMin, Math.Min(ldA, ldB));
            dMax = Math.Min(dMax, Math.Max(ldA, ldB));
            return dMin <= dMax;
        }

        /// <inheritdoc/>
        public void DrawInfiniteLine(PointD oPoint, double dAngle, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            PointD[] loEnds = this.InfiniteLineClipPoints(oPoint, dAngle);
            if (loEnds.Length == 2)
            {
                this.DrawLine(loEnds[0], loEnds[1], oColor, fWidth, eDashStyle, ArrowCup.None);
            }
        }

        /// <inheritdoc/>
        public void DrawLine(PointD oStart, PointD oEnd, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            this.DrawPixelLines(new PointF[] { this.ToPixel(oStart), this.ToPixel(oEnd) }, oColor, fWidth, eDashStyle, eArrowCup);
        }

        #endregion

        #region Shapes

        /// <inheritdoc/>
        public void DrawCircle(PointD oCenter, double dRadius, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            PointF loCenter = this.ToPixel(oCenter);
            float lfRx = (float)(dRadius * this.moView.XPixels);
            float lfRy = (float)(dRadius * this.moView.YPixels);
            using (Graphics loGraphics = this.Open())
            using (Pen loPen = DrawTool.CreatePen(oColor, fWidth, eDashStyle, ArrowCup.None))
            {
                loGraphics.DrawEllipse(loPen, loCenter.X - lfRx, loCenter.Y - lfRy, 2f * lfRx, 2f * lfRy);
            }
        }

        /// <inheritdoc/>
        public void DrawRectangle(RectangleD oRect, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            PointF loA = this.ToPixel(oRect.Location);
            PointF loB = this.ToPixel(new PointD(oRect.Right, oRect.Bottom));
            this.DrawPixelRectangle(RectangleF.FromLTRB(Math.Min(loA.X, loB.X), Math.Min(loA.Y, loB.Y), Math.Max(loA.X, loB.X), Math.Max(loA.Y, loB.Y)), oColor, fWidth, eDashStyle);
        }

        /// <inheritdoc/>
        public void DrawRectangle(Rectangle oRect, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            RectangleF loRect = oRect;
            loRect.Offset(-this.moView.LayerX, -this.moView.LayerY);
            this.DrawPixelRectangle(loRect, oColor, fWidth, eDashStyle);
        }

        private void DrawPixelRectangle(RectangleF oRect, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            using (Graphics loGraphics = this.Open())
            using (Pen loPen = DrawTool.CreatePen(oColor, fWidth, eDashStyle, ArrowCup.None))
            {
                loGraphics.DrawRectangle(loPen, oRect.X, oRect.Y, oRect.Width, oRect.Height);
            }
        }

        /// <inheritdoc/>
        public void DrawArcProfile(PointD oPoint, int iInnerRadius, int iOuterRadius, int iStartAngle, int iSweepAngle, Color oColor, float fWidth, DashStyle eDashStyle, int iThickness)
        {
            PointF loCenter = this.ToPixel(oPoint);
            int liOuter = Math.Max(iOuterRadius, iInnerRadius + iThickness);
            using (GraphicsPath loPath = new GraphicsPath())
            using (Graphics loGraphics = this.Open())
            using (Pen loPen = DrawTool.CreatePen(oColor, fWidth, eDashStyle, ArrowCup.None))
            {
                loPath.AddArc(loCenter.X - iInnerRadius, loCenter.Y - iInnerRadius, 2 * iInnerRadius, 2 * iInnerRadius, iStartAngle, iSweepAngle);
                loPath.AddArc(loCenter.X - liOuter, loCenter.Y - liOuter, 2 * liOuter, 2 * liOuter, iStartAngle + iSweepAngle, -iSweepAngle);
                loPath.CloseFigure();
                loGraphics.DrawPath(loPen, loPath);
            }
        }

        #endregion

        #region Text

        /// <inheritdoc/>
        public void DrawText(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont)
        {
            this.DrawText(oPoint, eLocation, dAngle, sText, oColor, oFont, false);
        }

        /// <inheritdoc/>
        public void DrawText(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont, bool tFillBack)
        {
            using (Graphics loGraphics = this.Open())
            {
                DrawTool.DrawText(loGraphics, sText, oFont, oColor, this.ToPixel(oPoint), eLocation, this.DrawDegrees(dAngle),
                    tFillBack ? this.moView.BackColor : (Color?)null);
            }
        }

        /// <inheritdoc/>
        public TextBounds MeasureString(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont)
        {
            TextBounds loBounds = this.TextPixels(oPoint, eLocation, dAngle, sText, oFont);
            loBounds.LeftTop = this.moView.GPtoDP(loBounds.LeftTop);
            loBounds.RightTop = this.moView.GPtoDP(loBounds.RightTop);
            loBounds.LeftBottom = this.moView.GPtoDP(loBounds.LeftBottom);
            loBounds.RightBottom = this.moView.GPtoDP(loBounds.RightBottom);
            return loBounds;
        }

        /// <summary>
        /// The corners of a text in control pixels.
        /// </summary>
        private TextBounds TextPixels(PointD oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont)
        {
            Rectangle loSize = this.GetTextSize(sText, oFont);
            PointD loAnchor = this.moView.DPtoGP(oPoint);
            return DrawTool.TextCorners(loAnchor.ConvertToPointF, eLocation, loSize.Size, this.DrawDegrees(dAngle));
        }

        /// <inheritdoc/>
        public Rectangle GetTextSize(string sText, Font oFont)
        {
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            {
                SizeF loSize = loGraphics.MeasureString(sText ?? string.Empty, oFont);
                return new Rectangle(0, 0, (int)Math.Ceiling(loSize.Width), (int)Math.Ceiling(loSize.Height));
            }
        }

        /// <summary>
        /// A data angle (radians) as a screen rotation in degrees.
        /// </summary>
        private float DrawDegrees(double dAngle)
        {
            return (float)(this.moView.DataAngleToDrawAngle(dAngle) * 180.0 / Math.PI);
        }

        #endregion

        #region Data elements

        /// <summary>A layer pixel as a data point.</summary>
        private PointD ToData(PointF oPixel)
        {
            return this.moView.GPtoDP(new PointD(oPixel.X + this.moView.LayerX, oPixel.Y + this.moView.LayerY));
        }

        /// <summary>Data points as layer pixels.</summary>
        private PointF[] ToPixels(IRPointArray2d oPoints)
        {
            PointF[] loPixels = new PointF[oPoints.Length()];
            for (int i = 0; i < loPixels.Length; i++)
            {
                loPixels[i] = this.ToPixel(new PointD(oPoints[i]));
            }
            return loPixels;
        }

        /// <summary>Layer pixels as data points.</summary>
        private IRPointArray2d ToDataArray(params PointF[] oPixels)
        {
            return new PointArray2d(Array.ConvertAll(oPixels, o => this.ToData(o).ConvertToIRPoint2d));
        }

        /// <summary>A broken line through layer pixels.</summary>
        private void DrawPixelPath(PointF[] oPixels, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            if (oPixels.Length < 2)
            {
                return;
            }
            using (Graphics loGraphics = this.Open())
            using (Pen loPen = DrawTool.CreatePen(oColor, fWidth, eDashStyle, eArrowCup))
            {
                loGraphics.DrawLines(loPen, oPixels);
            }
        }

        /// <summary>The unit pixel direction from one pixel to another (+X when they coincide).</summary>
        private static PointF Unit(PointF oFrom, PointF oTo)
        {
            double ldX = oTo.X - oFrom.X;
            double ldY = oTo.Y - oFrom.Y;
            double ldLength = Math.Sqrt(ldX * ldX + ldY * ldY);
            return ldLength > 0.0 ? new PointF((float)(ldX / ldLength), (float)(ldY / ldLength)) : new PointF(1f, 0f);
        }

        private static PointF Move(PointF oPoint, PointF oUnit, float fDistance)
        {
            return new PointF(oPoint.X + oUnit.X * fDistance, oPoint.Y + oUnit.Y * fDistance);
        }

        /// <inheritdoc/>
        public IRPointArray2d DrawLine(IRPoint2d oStart, IRPoint2d oEnd, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            this.DrawLine(new PointD(oStart), new PointD(oEnd), oColor, fWidth, eDashStyle, eArrowCup);
            return new PointArray2d(new IRPoint2d[] { oStart, oEnd });
        }

        /// <inheritdoc/>
        public IRPointArray2d DrawLine(IRPoint2d oStart, IRPoint2d oMiddle, IRPoint2d oEnd, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            IRPointArray2d loPoints = new PointArray2d(new IRPoint2d[] { oStart, oMiddle, oEnd });
            this.DrawPixelPath(this.ToPixels(loPoints), oColor, fWidth, eDashStyle, eArrowCup);
            return loPoints;
        }

        /// <inheritdoc/>
        public void DrawLine(IRPoint2d oStart, IRPoint2d oEnd, Color oColor)
        {
            this.DrawLine(new PointD(oStart), new PointD(oEnd), oColor, 1f, DashStyle.Solid, ArrowCup.None);
        }

        /// <inheritdoc/>
        public IRPointArray2d DrawShiftedLine(IRPoint2d oStart, int iStartShift, IRPoint2d oEnd, int iEndShift, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            PointF loStart = this.ToPixel(new PointD(oStart));
            PointF loEnd = this.ToPixel(new PointD(oEnd));
            PointF loUnit = Unit(loStart, loEnd);
            PointF[] loEnds = { Move(loStart, loUnit, -iStartShift), Move(loEnd, loUnit, iEndShift) };
            this.DrawPixelPath(loEnds, oColor, fWidth, eDashStyle, eArrowCup);
            return this.ToDataArray(loEnds);
        }

        /// <inheritdoc/>
        public IRPointArray2d DrawShiftedInvertedLine(IRPoint2d oStart, int iStartShift, IRPoint2d oEnd, int iEndShift, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            PointF loStart = this.ToPixel(new PointD(oStart));
            return this.DrawInvertedStrokes(loStart, iStartShift, this.ToPixel(new PointD(oEnd)), iEndShift, Unit(loStart, this.ToPixel(new PointD(oEnd))), oColor, fWidth, eDashStyle, eArrowCup);
        }

        /// <inheritdoc/>
        public IRPointArray2d DrawShiftedInvertedLine(IRPoint2d oStart, int iStartShift, IRPoint2d oEnd, int iEndShift, IRVector2d oDirection, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            PointF loStart = this.ToPixel(new PointD(oStart));
            PointF loUnit = Unit(loStart, this.ToPixel(new PointD(oStart.X + oDirection.X, oStart.Z + oDirection.Z)));
            return this.DrawInvertedStrokes(loStart, iStartShift, this.ToPixel(new PointD(oEnd)), iEndShift, loUnit, oColor, fWidth, eDashStyle, eArrowCup);
        }

        private IRPointArray2d DrawInvertedStrokes(PointF oStart, int iStartShift, PointF oEnd, int iEndShift, PointF oUnit, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            ArrowCup leHead = eArrowCup == ArrowCup.None ? ArrowCup.None : ArrowCup.Arrow;
            PointF loOuterStart = Move(oStart, oUnit, -iStartShift);
            PointF loOuterEnd = Move(oEnd, oUnit, iEndShift);
            this.DrawPixelPath(new[] { loOuterStart, oStart }, oColor, fWidth, eDashStyle, leHead);
            this.DrawPixelPath(new[] { loOuterEnd, oEnd }, oColor, fWidth, eDashStyle, leHead);
            return this.ToDataArray(loOuterStart, loOuterEnd);
        }

        /// <inheritdoc/>
        public void DrawCurve(IRPointArray2d oPoints, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            this.DrawPixelPath(this.ToPixels(oPoints), oColor, fWidth, eDashStyle, ArrowCup.None);
        }

        /// <inheritdoc/>
        public void DrawCurve(IRPointArray2d oPoints, Color oColor, float fWidth)
        {
            this.DrawCurve(oPoints, oColor, fWidth, DashStyle.Solid);
        }

        /// <inheritdoc/>
        public void DrawCurve(IRPointArray2d oPoints, IRCoord2dInfo oCoord, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            this.DrawCurve(PointArray_PointArray.CalcCreateC1toC2(oCoord, oPoints), oColor, fWidth, eDashStyle);
        }

        /// <inheritdoc/>
        public void DrawDot(IRPoint2d oPoint, Color oColor, E_DotType eDotType)
        {
            this.DrawDot(oPoint, oColor, eDotType, 7, 1);
        }

        /// <inheritdoc/>
        public void DrawDot(IRPoint2d oPoint, Color oColor, E_DotType eDotType, int iSize, int iWidth)
        {
            PointF loCenter = this.ToPixel(new PointD(oPoint));
            string lsName = eDotType.ToString().ToUpperInvariant();
            float lfHalf = (lsName.Contains("SMALL") ? iSize * 0.6f : lsName.Contains("BIG") ? iSize * 1.5f : iSize) / 2f;
            RectangleF loBox = new RectangleF(loCenter.X - lfHalf, loCenter.Y - lfHalf, 2f * lfHalf, 2f * lfHalf);
            using (Graphics loGraphics = this.Open())
            using (Pen loPen = new Pen(oColor, iWidth))
            using (Brush loBrush = new SolidBrush(oColor))
            {
                bool ltStraight = lsName.Contains("STRAIGHT") || lsName.Contains("TEN") || lsName.Contains("CENTER") || lsName.Contains("STAR");
                bool ltDiagonal = lsName == "X" || lsName.Contains("CROSS") && !ltStraight || lsName.Contains("STAR");
                if (ltStraight)
                {
                    loGraphics.DrawLine(loPen, loBox.Left, loCenter.Y, loBox.Right, loCenter.Y);
                    loGraphics.DrawLine(loPen, loCenter.X, loBox.Top, loCenter.X, loBox.Bottom);
                }
                if (ltDiagonal)
                {
                    loGraphics.DrawLine(loPen, loBox.Left, loBox.Top, loBox.Right, loBox.Bottom);
                    loGraphics.DrawLine(loPen, loBox.Left, loBox.Bottom, loBox.Right, loBox.Top);
                }
                if (ltStraight || ltDiagonal)
                {
                    return;
                }
                if (lsName.Contains("TRIANGLE"))
                {
                    loGraphics.DrawPolygon(loPen, new[] { new PointF(loCenter.X, loBox.Top), new PointF(loBox.Right, loBox.Bottom), new PointF(loBox.Left, loBox.Bottom) });
                }
                else if (lsName.Contains("SQUARE") || lsName.Contains("RECTANGLE"))
                {
                    loGraphics.DrawRectangle(loPen, loBox.X, loBox.Y, loBox.Width, loBox.Height);
                }
                else if (lsName.Contains("CIRCLE") || lsName.Contains("SELECT") || lsName.Contains("APPLIED"))
                {
                    loGraphics.DrawEllipse(loPen, loBox);
                }
                else
                {
                    loGraphics.FillEllipse(loBrush, loBox);
                }
            }
        }

        /// <inheritdoc/>
        public void DrawPoint(IRPoint2d oPoint, Color oColor, float fSize)
        {
            PointF loCenter = this.ToPixel(new PointD(oPoint));
            using (Graphics loGraphics = this.Open())
            using (Brush loBrush = new SolidBrush(oColor))
            {
                loGraphics.FillRectangle(loBrush, loCenter.X - fSize / 2f, loCenter.Y - fSize / 2f, Math.Max(fSize, 1f), Math.Max(fSize, 1f));
            }
        }

        /// <inheritdoc/>
        public void DrawCircle(IRPoint2d oCenter, double dRadius, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            this.DrawCircle(new PointD(oCenter), dRadius, oColor, fWidth, eDashStyle);
        }

        /// <inheritdoc/>
        public void DrawEllipse(IRPoint2d oCenter, double dLongRadius, double dShortRadius, double dAngle, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            PointF[] loPixels = new PointF[73];
            for (int i = 0; i < loPixels.Length; i++)
            {
                double ldT = 2.0 * Math.PI * i / (loPixels.Length - 1);
                double ldU = dLongRadius * Math.Cos(ldT);
                double ldV = dShortRadius * Math.Sin(ldT);
                loPixels[i] = this.ToPixel(new PointD(oCenter.X + ldU * Math.Cos(dAngle) - ldV * Math.Sin(dAngle), oCenter.Z + ldU * Math.Sin(dAngle) + ldV * Math.Cos(dAngle)));
            }
            this.DrawPixelPath(loPixels, oColor, fWidth, eDashStyle, ArrowCup.None);
        }

        /// <inheritdoc/>
        public void DrawInfiniteLine(IRPoint2d oPoint, IRAngle2d oAngle, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            this.DrawInfiniteLine(new PointD(oPoint), oAngle.Angle, oColor, fWidth, eDashStyle);
        }

        /// <inheritdoc/>
        public Arc DrawViewBasedArc(IRPoint2d oCenter, IRPoint2d oArcPoint, double dStartAngle, double dEndAngle, Color oColor, float fWidth, DashStyle eDashStyle)
        {
            return this.DrawViewBaseShiftedInvertedArc(oCenter, oArcPoint, dStartAngle, 0, dEndAngle, 0, oColor, fWidth, eDashStyle, ArrowCup.None);
        }

        /// <inheritdoc/>
        public Arc DrawViewBasedArc(IRPoint2d oCenter, IRPoint2d oArcPoint, double dStartAngle, double dEndAngle, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            return this.DrawViewBaseShiftedInvertedArc(oCenter, oArcPoint, dStartAngle, 0, dEndAngle, 0, oColor, fWidth, eDashStyle, eArrowCup);
        }

        /// <inheritdoc/>
        public Arc DrawViewBaseShiftedInvertedArc(IRPoint2d oCenter, IRPoint2d oArcPoint, double dStartAngle, int iStartShift, double dEndAngle, int iEndShift, Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            PointF loCenter = this.ToPixel(new PointD(oCenter));
            PointF loArcPoint = this.ToPixel(new PointD(oArcPoint));
            double ldRadius = Math.Max(Math.Sqrt(Math.Pow(loArcPoint.X - loCenter.X, 2) + Math.Pow(loArcPoint.Y - loCenter.Y, 2)), 1e-9);
            double ldSweep = (dEndAngle - dStartAngle) % (2.0 * Math.PI);
            ldSweep = ldSweep <= 0.0 ? ldSweep + 2.0 * Math.PI : ldSweep;
            Func<double, PointF> loOnCircle = dScreen => new PointF((float)(loCenter.X + ldRadius * Math.Cos(dScreen)), (float)(loCenter.Y + ldRadius * Math.Sin(dScreen)));
            // The arc runs counter-clockwise in data; on screen it turns the way the axis directions make it.
            double ldStart = this.moView.DataAngleToDrawAngle(dStartAngle);
            double ldEnd = this.moView.DataAngleToDrawAngle(dEndAngle);
            double ldTurn = Math.Sin(this.moView.DataAngleToDrawAngle(dStartAngle + 1e-3) - ldStart) >= 0.0 ? 1.0 : -1.0;
            int liParts = Math.Max(8, (int)(ldSweep * 18.0));
            List<PointF> loPixels = new List<PointF>();
            loPixels.Add(loOnCircle(ldStart - ldTurn * iStartShift / ldRadius));
            for (int i = 0; i <= liParts; i++)
            {
                loPixels.Add(loOnCircle(this.moView.DataAngleToDrawAngle(dStartAngle + ldSweep * i / liParts)));
            }
            loPixels.Add(loOnCircle(ldEnd + ldTurn * iEndShift / ldRadius));
            this.DrawPixelPath(loPixels.ToArray(), oColor, fWidth, eDashStyle, eArrowCup);
            IRPoint2d loStartPoint = this.ToData(loOnCircle(ldStart)).ConvertToIRPoint2d;
            Arc loArc = new Arc(loStartPoint, this.ToData(loOnCircle(ldEnd)).ConvertToIRPoint2d,
                                Math.Sqrt(Math.Pow(loStartPoint.X - oCenter.X, 2) + Math.Pow(loStartPoint.Z - oCenter.Z, 2)), oCenter);
            loArc.StartOffsetPoint = new Point2d(this.ToData(loPixels[0]).ConvertToIRPoint2d);
            loArc.EndOffsetPoint = new Point2d(this.ToData(loPixels[loPixels.Count - 1]).ConvertToIRPoint2d);
            return loArc;
        }

        /// <inheritdoc/>
        public void FillArea(IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW, Color oColor, HatchStyle eHatchStyle)
        {
            using (Region loRegion = this.AreaRegion(Area_PointArrayCircle.Outlines(iBaseIndex, oPoints, oCircle)[tIsCW ? 0 : 1]))
            {
                this.FillRegion(loRegion, oColor, eHatchStyle);
            }
        }

        /// <inheritdoc/>
        public void FillArea(IRPointArray2d oPoints, int iBaseIndex, IRLine2d oLine, Color oColor, HatchStyle eHatchStyle)
        {
            using (Region loRegion = this.AreaRegion(Area_PointArrayLine.Outline(iBaseIndex, oPoints, oLine)))
            {
                this.FillRegion(loRegion, oColor, eHatchStyle);
            }
        }

        /// <summary>The outline of an area (data points) as a region of layer pixels.</summary>
        private Region AreaRegion(List<IRPoint2d> oOutline)
        {
            using (GraphicsPath loPath = this.LayerPath(this.ToPixels(new PointArray2d(oOutline))))
            {
                return new Region(loPath);
            }
        }

        /// <summary>A polygon of layer pixels clipped to the view's layer area (the hit-testing profiler has no image of it)
        /// and a margin (Sutherland-Hodgman), as a path: libgdiplus combines regions through a bitmap of a path's bounds and
        /// ends the program on a path far larger than the layer.</summary>
        private GraphicsPath LayerPath(PointF[] oPolygon)
        {
            float[] laLimit = { -4f, -4f, this.moView.LayerRectangle.Width + 4f, this.moView.LayerRectangle.Height + 4f };
            List<PointF> loPoints = new List<PointF>(oPolygon);
            for (int i = 0; i < 4; i++)
            {
                List<PointF> loIn = loPoints;
                loPoints = new List<PointF>();
                Func<PointF, float> loInside = o => i < 2 ? (i == 0 ? o.X : o.Y) - laLimit[i] : laLimit[i] - (i == 2 ? o.X : o.Y);
                for (int j = 0; j < loIn.Count; j++)
                {
                    PointF loFrom = loIn[(j + loIn.Count - 1) % loIn.Count], loTo = loIn[j];
                    float lfFrom = loInside(loFrom), lfTo = loInside(loTo);
                    if ((lfFrom >= 0f) != (lfTo >= 0f))
                    {
                        loPoints.Add(Move(loFrom, new PointF(loTo.X - loFrom.X, loTo.Y - loFrom.Y), lfFrom / (lfFrom - lfTo)));
                    }
                    if (lfTo >= 0f)
                    {
                        loPoints.Add(loTo);
                    }
                }
            }
            GraphicsPath loPath = new GraphicsPath();
            if (loPoints.Count >= 3)
            {
                loPath.AddPolygon(loPoints.ToArray());
            }
            return loPath;
        }

        private void FillRegion(Region oRegion, Color oColor, HatchStyle eHatchStyle)
        {
            using (Graphics loGraphics = this.Open())
            using (Brush loBrush = new HatchBrush(eHatchStyle, oColor, Color.Transparent))
            {
                loGraphics.FillRegion(loBrush, oRegion);
            }
        }

        /// <inheritdoc/>
        public PointD[][] GetCurveDrawPoints(IRPointArray2d oPoints, double dMaxX, double dMinX, double dMaxZ, double dMinZ, IRPoint2d oOrigin)
        {
            PointD loOrigin = this.moView.DPtoGP(oOrigin);
            List<PointD[]> loRuns = new List<PointD[]>();
            List<PointD> loRun = new List<PointD>();
            for (int i = 0; i <= oPoints.Length(); i++)
            {
                IRPoint2d loPoint = i < oPoints.Length() ? oPoints[i] : null;
                if (loPoint != null && dMinX <= loPoint.X && loPoint.X <= dMaxX && dMinZ <= loPoint.Z && loPoint.Z <= dMaxZ)
                {
                    PointD loPixel = this.moView.DPtoGP(loPoint);
                    loRun.Add(new PointD(loPixel.X - loOrigin.X, loPixel.Y - loOrigin.Y));
                    continue;
                }
                if (loRun.Count >= 2)
                {
                    loRuns.Add(loRun.ToArray());
                }
                loRun.Clear();
            }
            return loRuns.ToArray();
        }

        /// <inheritdoc/>
        public void DrawText(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont)
        {
            this.DrawText(new PointD(oPoint), eLocation, dAngle, sText, oColor, oFont, false);
        }

        /// <inheritdoc/>
        public void DrawText(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Color oColor, Font oFont, bool tFillBack)
        {
            this.DrawText(new PointD(oPoint), eLocation, dAngle, sText, oColor, oFont, tFillBack);
        }

        /// <inheritdoc/>
        public TextBounds MeasureString(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont)
        {
            return this.MeasureString(new PointD(oPoint), eLocation, dAngle, sText, oFont);
        }

        #endregion

        #region Profiles

        /// <inheritdoc/>
        public PointD PointProfile(IRPoint2d oPoint)
        {
            return this.moView.DPtoGP(oPoint);
        }

        /// <inheritdoc/>
        public PointD[] LineProfile(IRPoint2d oStart, IRPoint2d oEnd)
        {
            PointD loStart = this.moView.DPtoGP(oStart);
            PointD loEnd = this.moView.DPtoGP(oEnd);
            return loStart.X == loEnd.X && loStart.Y == loEnd.Y ? null : new[] { loStart, loEnd };
        }

        /// <inheritdoc/>
        public PointD[] InfiniteLineProfile(IRPoint2d oPoint, IRAngle2d oAngle)
        {
            PointD[] loEnds = this.InfiniteLineClipPoints(new PointD(oPoint), oAngle.Angle);
            this.moView.DPtoGP(loEnds);
            return loEnds;
        }

        /// <inheritdoc/>
        public TextBounds TextProfile(IRPoint2d oPoint, E_BasePointLocation eLocation, double dAngle, string sText, Font oFont)
        {
            return this.TextPixels(new PointD(oPoint), eLocation, dAngle, sText, oFont);
        }

        /// <inheritdoc/>
        public Region AreaProfile(IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW)
        {
            Region loRegion = this.AreaRegion(Area_PointArrayCircle.Outlines(iBaseIndex, oPoints, oCircle)[tIsCW ? 0 : 1]);
            loRegion.Translate(this.moView.LayerX, this.moView.LayerY);
            return loRegion;
        }

        #endregion
    }
}
