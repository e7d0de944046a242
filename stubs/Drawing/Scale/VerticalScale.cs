// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.Drawing.Scale
{
    /// <summary>
    /// A vertical scale strip left or right of the layer area; positions are view Y pixels.
    /// </summary>
    public partial class VerticalScale : ScaleItemBase
    {
        /// <summary>
        /// Which side of the layer area the strip lies on.
        /// </summary>
        public enum VertSide
        {
            /// <summary>Left of the layer area: ticks point left from the strip's right edge.</summary>
            Left,
            /// <summary>Right of the layer area: ticks point right from the strip's left edge.</summary>
            Right
        }

        private readonly VertSide meSide;

        /// <summary>
        /// A strip on the given side.
        /// </summary>
        public VerticalScale(VertSide eSide)
        {
            this.meSide = eSide;
        }

        /// <inheritdoc/>
        protected override PointF[] TickLine(float fPosition, float fLength)
        {
            float lfY = fPosition - this.Bounds.Y;
            float lfEdge = this.meSide == VertSide.Left ? this.Bounds.Width - 1 : 0f;
            float lfEnd = this.meSide == VertSide.Left ? lfEdge - fLength : fLength;
            return new PointF[] { new PointF(lfEdge, lfY), new PointF(lfEnd, lfY) };
        }

        /// <inheritdoc/>
        protected override PointF LabelAnchor(float fPosition, float fDistance, out E_BasePointLocation eLocation)
        {
            eLocation = this.meSide == VertSide.Left ? E_BasePointLocation.MiddleRight : E_BasePointLocation.MiddleLeft;
            float lfX = this.meSide == VertSide.Left ? this.Bounds.Width - 1 - fDistance : fDistance;
            return new PointF(lfX, fPosition - this.Bounds.Y);
        }
    }
}
