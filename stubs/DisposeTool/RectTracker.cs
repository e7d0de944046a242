// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// Lets the user drag a rubber-band rectangle on a control while a mouse button is held.
    /// </summary>
    public class RectTracker
    {
        /// <summary>Smaller drags count as a click (empty rectangle).</summary>
        public Size MinSize { get; set; }

        /// <summary>The tracked rectangle in client coordinates.</summary>
        public Rectangle Rect { get; private set; }

        /// <summary>
        /// Tracks from oStart (client point, corner eBase of the band) until the button is released, starting from oRect and kept
        /// inside oBounds; bShow draws the band. False when no button is held at the start.
        /// </summary>
        public bool TrackRubberBand(Control oControl, Rectangle oRect, bool bShow, Point oStart, E_BasePointLocation eBase, Rectangle oBounds)
        {
            Rect = oRect;
            if (oControl == null || Control.MouseButtons == MouseButtons.None)
            {
                return false;
            }
            Rectangle oShown = Rectangle.Empty;
            oControl.Capture = true;
            while (Control.MouseButtons != MouseButtons.None)
            {
                Point oNow = oControl.PointToClient(Cursor.Position);
                Rectangle oBand = Rectangle.Intersect(Rectangle.FromLTRB(System.Math.Min(oStart.X, oNow.X), System.Math.Min(oStart.Y, oNow.Y), System.Math.Max(oStart.X, oNow.X), System.Math.Max(oStart.Y, oNow.Y)), oBounds);
                if (bShow && oBand != oShown)
                {
                    ControlPaint.DrawReversibleFrame(oControl.RectangleToScreen(oShown), Color.Black, FrameStyle.Dashed);
                    ControlPaint.DrawReversibleFrame(oControl.RectangleToScreen(oBand), Color.Black, FrameStyle.Dashed);
                    oShown = oBand;
                }
                Rect = oBand;
                Application.DoEvents();
            }
            oControl.Capture = false;
            if (bShow)
            {
                ControlPaint.DrawReversibleFrame(oControl.RectangleToScreen(oShown), Color.Black, FrameStyle.Dashed);
            }
            if (Rect.Width < MinSize.Width && Rect.Height < MinSize.Height)
            {
                Rect = new Rectangle(Rect.Location, Size.Empty);
            }
            return true;
        }
    }
}
