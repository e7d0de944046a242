// Stand-in for the maker's Drawing toolkit (not in this tree): helpers shared by the drawing stand-ins.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Pens, anchors and text corners used by the layers, scales and trackers.
    /// </summary>
    internal static class DrawTool
    {
        /// <summary>The anchor fractions of every location, by its value, worked out once from the names.</summary>
        private static readonly PointF[] moRatios = Array.ConvertAll((E_BasePointLocation[])Enum.GetValues(typeof(E_BasePointLocation)), NameRatio);

        /// <summary>
        /// Where an anchor sits in a box, as fractions of its width (X) and height (Y): 0 left/top, 1 right/bottom.
        /// </summary>
        internal static PointF LocationRatio(E_BasePointLocation eLocation)
        {
            return moRatios[(int)eLocation];
        }

        private static PointF NameRatio(E_BasePointLocation eLocation)
        {
            string lsName = eLocation.ToString().ToUpperInvariant();
            float lfX = lsName.Contains("LEFT") ? 0f : lsName.Contains("RIGHT") ? 1f : 0.5f;
            float lfY = (lsName.Contains("TOP") || lsName.Contains("UP")) ? 0f : lsName.Contains("BOTTOM") ? 1f : 0.5f;
            return new PointF(lfX, lfY);
        }

        /// <summary>
        /// A pen of the given colour, width, dash style and line ends.
        /// </summary>
        internal static Pen CreatePen(Color oColor, float fWidth, DashStyle eDashStyle, ArrowCup eArrowCup)
        {
            Pen loPen = new Pen(oColor, Math.Max(fWidth, 0.1f));
            loPen.DashStyle = eDashStyle == DashStyle.Custom ? DashStyle.Solid : eDashStyle;
            float lfHead = Math.Max(3f, fWidth * 3f) / loPen.Width;
            switch (eArrowCup)
            {
                case ArrowCup.Arrow:
                    loPen.CustomEndCap = new AdjustableArrowCap(lfHead, lfHead, true);
                    break;
                case ArrowCup.OPEN:
                    loPen.CustomEndCap = new AdjustableArrowCap(lfHead, lfHead, false);
                    break;
                case ArrowCup.Double:
                    loPen.CustomStartCap = new AdjustableArrowCap(lfHead, lfHead, true);
                    loPen.CustomEndCap = new AdjustableArrowCap(lfHead, lfHead, true);
                    break;
                case ArrowCup.THORN_BACK:
                    loPen.CustomStartCap = new AdjustableArrowCap(lfHead, lfHead, false);
                    loPen.CustomEndCap = new AdjustableArrowCap(lfHead, lfHead, false);
                    break;
                case ArrowCup.ROUNDED_LINE:
                    loPen.StartCap = LineCap.Round;
                    loPen.EndCap = LineCap.Round;
                    break;
                default:
                    loPen.StartCap = LineCap.Flat;
                    loPen.EndCap = LineCap.Flat;
                    break;
            }
            return loPen;
        }

        /// <summary>
        /// The corners of a text of the given size anchored at a pixel point, turned by an angle in degrees (clockwise on screen).
        /// </summary>
        internal static TextBounds TextCorners(PointF oAnchor, E_BasePointLocation eLocation, SizeF oSize, float fAngle)
        {
            PointF loRatio = LocationRatio(eLocation);
            float lfLeft = -loRatio.X * oSize.Width;
            float lfTop = -loRatio.Y * oSize.Height;
            PointF[] loCorners =
            {
                new PointF(lfLeft, lfTop), new PointF(lfLeft + oSize.Width, lfTop),
                new PointF(lfLeft, lfTop + oSize.Height), new PointF(lfLeft + oSize.Width, lfTop + oSize.Height)
            };
            using (Matrix loMatrix = new Matrix())
            {
                loMatrix.Translate(oAnchor.X, oAnchor.Y);
                loMatrix.Rotate(fAngle);
                loMatrix.TransformPoints(loCorners);
            }
            TextBounds loBounds = new TextBounds();
            loBounds.LeftTop = new PointD(loCorners[0].X, loCorners[0].Y);
            loBounds.RightTop = new PointD(loCorners[1].X, loCorners[1].Y);
            loBounds.LeftBottom = new PointD(loCorners[2].X, loCorners[2].Y);
            loBounds.RightBottom = new PointD(loCorners[3].X, loCorners[3].Y);
            return loBounds;
        }

        /// <summary>
        /// Draws a text anchored at a pixel point, turned by an angle in degrees (clockwise on screen).
        /// </summary>
        internal static void DrawText(Graphics oGraphics, string sText, Font oFont, Color oColor, PointF oAnchor, E_BasePointLocation eLocation, float fAngle, Color? oBackColor)
        {
            SizeF loSize = oGraphics.MeasureString(sText ?? string.Empty, oFont);
            PointF loRatio = LocationRatio(eLocation);
            GraphicsState loState = oGraphics.Save();
            oGraphics.TranslateTransform(oAnchor.X, oAnchor.Y);
            oGraphics.RotateTransform(fAngle);
            RectangleF loRect = new RectangleF(-loRatio.X * loSize.Width, -loRatio.Y * loSize.Height, loSize.Width, loSize.Height);
            if (oBackColor.HasValue)
            {
                using (Brush loBack = new SolidBrush(oBackColor.Value))
                {
                    oGraphics.FillRectangle(loBack, loRect);
                }
            }
            using (Brush loBrush = new SolidBrush(oColor))
            {
                oGraphics.DrawString(sText ?? string.Empty, oFont, loBrush, loRect.Location);
            }
            oGraphics.Restore(loState);
        }
    }
}
