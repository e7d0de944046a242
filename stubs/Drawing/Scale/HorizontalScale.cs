// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.Drawing.Scale
{
    /// <summary>
    /// A horizontal scale strip above or below the layer area; positions are view X pixels.
    /// </summary>
    public partial class HorizontalScale : ScaleItemBase
    {
        /// <summary>
        /// Which side of the layer area the strip lies on.
        /// </summary>
        public enum HorzSide
        {
            /// <summary>Below the layer area: ticks hang down from the strip's top.</summary>
            Bottom,
            /// <summary>Above the layer area: ticks rise from the strip's bottom.</summary>
            Top
        }

        private readonly HorzSide meSide;

        /// <summary>
        /// A strip on the given side.
        /// </summary>
        public HorizontalScale(HorzSide eSide)
        {
            this.meSide = eSide;
        }

        /// <summary>
        /// A text at a point of the strip (strip pixels), anchored as E_BasePoint says.
        /// </summary>
        public void DrawText(string sText, PointD oPoint, E_BasePoint eBasePoint, Font oFont, Color oColor)
        {
            E_BasePointLocation leLocation = eBasePoint == E_BasePoint.LC ? E_BasePointLocation.MiddleLeft : E_BasePointLocation.CenterCenter;
            this.DrawLocalText(sText, oPoint.ConvertToPointF, leLocation, oFont, oColor);
        }

        /// <inheritdoc/>
        protected override PointF[] TickLine(float fPosition, float fLength)
        {
            float lfX = fPosition - this.Bounds.X;
            float lfEdge = this.meSide == HorzSide.Bottom ? 0f : this.Bounds.Height - 1;
            float lfEnd = this.meSide == HorzSide.Bottom ? fLength : lfEdge - fLength;
            return new PointF[] { new PointF(lfX, lfEdge), new PointF(lfX, lfEnd) };
        }

        /// <inheritdoc/>
        protected override PointF LabelAnchor(float fPosition, float fDistance, out E_BasePointLocation eLocation)
        {
            eLocation = this.meSide == HorzSide.Bottom ? E_BasePointLocation.TopCenter : E_BasePointLocation.BottomCenter;
            float lfY = this.meSide == HorzSide.Bottom ? fDistance : this.Bounds.Height - 1 - fDistance;
            return new PointF(fPosition - this.Bounds.X, lfY);
        }
    }
}
