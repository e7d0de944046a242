// Stand-in for the maker's Drawing toolkit (not in this tree): the part the horizontal and vertical scales share.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Brasanor.Selrazo.Tims.Drawing.Scale
{
    /// <summary>
    /// A scale strip beside a view's layer area: a bitmap placed at a rectangle of the view, with ticks and labels
    /// at view pixel positions along the strip.
    /// </summary>
    public abstract class ScaleItemBase : IDisposable
    {
        #region Fields

        private Rectangle moBounds = new Rectangle(0, 0, 1, 1);
        private Bitmap moImage = new Bitmap(1, 1);
        private float mfDpi = 96f;

        #endregion

        #region Size and image

        /// <summary>
        /// Places the strip at a rectangle of the view (96 dpi).
        /// </summary>
        public void SetSize(Rectangle oBounds, Margins oMargins)
        {
            this.SetSize(oBounds, oMargins, 96f);
        }

        /// <summary>
        /// Places the strip at a rectangle of the view for a resolution; the margins are the parts of the view
        /// outside the strip. A strip that keeps its size and resolution keeps its drawing.
        /// </summary>
        public void SetSize(Rectangle oBounds, Margins oMargins, float fDpi)
        {
            this.moBounds = oBounds;
            this.mfDpi = fDpi > 0f ? fDpi : 96f;
            if (this.moImage.Size == new Size(Math.Max(oBounds.Width, 1), Math.Max(oBounds.Height, 1)) && this.moImage.HorizontalResolution == this.mfDpi)
            {
                return;
            }
            this.moImage.Dispose();
            this.moImage = new Bitmap(Math.Max(oBounds.Width, 1), Math.Max(oBounds.Height, 1));
            this.moImage.SetResolution(this.mfDpi, this.mfDpi);
        }

        /// <summary>
        /// Fills the strip with a colour.
        /// </summary>
        public void Clear(Color oColor)
        {
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            {
                loGraphics.Clear(oColor);
            }
        }

        /// <summary>
        /// Draws the strip at its place.
        /// </summary>
        public void DrawImage(Graphics oGraphics, ImageAttributes oAttributes)
        {
            oGraphics.DrawImage(this.moImage, this.moBounds, 0, 0, this.moImage.Width, this.moImage.Height, GraphicsUnit.Pixel, oAttributes);
        }

        /// <summary>
        /// Frees the strip's bitmap.
        /// </summary>
        public void Dispose()
        {
            this.moImage.Dispose();
        }

        #endregion

        #region Ticks and labels

        /// <summary>
        /// A tick at a view pixel position along the strip.
        /// </summary>
        public void DrawScale(double dPosition, ScaleSize eSize, Color oColor)
        {
            PointF[] loLine = this.TickLine((float)dPosition, this.TickLength(eSize));
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            using (Pen loPen = new Pen(oColor, this.mfDpi / 96f))
            {
                loGraphics.DrawLine(loPen, loLine[0], loLine[1]);
            }
        }

        /// <summary>
        /// A tick label beside the tick at a view pixel position.
        /// </summary>
        public void DrawScaleString(string sText, double dPosition, ScaleSize eSize, Font oFont, Color oColor)
        {
            this.DrawLabel(sText, (float)dPosition, this.TickLength(eSize), oFont, oColor);
        }

        /// <summary>
        /// The unit text at a view pixel position, one text line further out than the tick labels.
        /// </summary>
        public void DrawUnit(string sText, double dPosition, ScaleSize eSize, Font oFont, Color oColor)
        {
            this.DrawLabel(sText, (float)dPosition, this.TickLength(eSize) + oFont.GetHeight(this.mfDpi), oFont, oColor);
        }

        /// <summary>
        /// A text anchored at a point of the strip (strip pixels).
        /// </summary>
        protected void DrawLocalText(string sText, PointF oAnchor, E_BasePointLocation eLocation, Font oFont, Color oColor)
        {
            using (Graphics loGraphics = Graphics.FromImage(this.moImage))
            {
                DrawTool.DrawText(loGraphics, sText, oFont, oColor, oAnchor, eLocation, 0f, null);
            }
        }

        private void DrawLabel(string sText, float fPosition, float fDistance, Font oFont, Color oColor)
        {
            E_BasePointLocation leLocation;
            PointF loAnchor = this.LabelAnchor(fPosition, fDistance + 1f, out leLocation);
            this.DrawLocalText(sText, loAnchor, leLocation, oFont, oColor);
        }

        private float TickLength(ScaleSize eSize)
        {
            return (eSize == ScaleSize.Middle ? 7f : 4f) * this.mfDpi / 96f;
        }

        /// <summary>The strip's rectangle in the view.</summary>
        protected Rectangle Bounds
        {
            get { return this.moBounds; }
        }

        /// <summary>
        /// Ends (strip pixels) of a tick of the given length at a view pixel position.
        /// </summary>
        protected abstract PointF[] TickLine(float fPosition, float fLength);

        /// <summary>
        /// Anchor (strip pixels) of a label at a view pixel position, a distance away from the strip's inner edge.
        /// </summary>
        protected abstract PointF LabelAnchor(float fPosition, float fDistance, out E_BasePointLocation eLocation);

        #endregion
    }
}
