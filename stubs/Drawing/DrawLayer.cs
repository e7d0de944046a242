// Stand-in for the maker's Drawing toolkit (not in this tree): the layer behind IDrawControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// A drawing layer of a ViewControl: a bitmap of the view's layer area, drawn with GDI+ in data coordinates.
    /// </summary>
    internal partial class DrawLayer : IDrawControl, IDisposable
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
        /// Makes a new bitmap of the given size, filled with the back colour.
        /// </summary>
        internal void Resize(Size oSize)
        {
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
            float lfRx = (float)(dRadius * this.moView.XZoom);
            float lfRy = (float)(dRadius * this.moView.YZoom);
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
    }
}
