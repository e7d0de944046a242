// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Drawing
{
    public static partial class CustomCursors
    {
        /// <summary>
        /// Drags a rubber-band rectangle with the left mouse button until it is released.
        /// </summary>
        public partial class RectTracker
        {
            /// <summary>
            /// The smallest size a tracked rectangle keeps; a smaller drag gives an empty rectangle at the start point.
            /// </summary>
            public Size MinSize { get; set; }

            /// <summary>
            /// The tracked rectangle (client pixels of the control), normalised to positive size.
            /// </summary>
            public Rectangle Rect { get; private set; }

            /// <summary>
            /// Tracks the mouse over a control while the left button is held, from the start point, limited to the
            /// bounds, and drawing the band as a reversible frame. Returns false when the button was not held or
            /// Escape was pressed.
            /// </summary>
            public bool TrackRubberBand(Control oControl, Rectangle oStartRect, bool tAllowInvert, Point oStartPoint, E_BasePointLocation eBaseLocation, Rectangle oBounds)
            {
                this.Rect = oStartRect;
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                    return false;
                }
                // The fixed corner of the band: the start rectangle's corner opposite to the dragged base location.
                PointF loRatio = DrawTool.LocationRatio(eBaseLocation);
                Point loAnchor = oStartRect.Size.IsEmpty ? oStartPoint
                    : new Point(oStartRect.Left + (int)((1f - loRatio.X) * oStartRect.Width), oStartRect.Top + (int)((1f - loRatio.Y) * oStartRect.Height));
                Rectangle loScreenFrame = Rectangle.Empty;
                oControl.Capture = true;
                try
                {
                    while ((Control.MouseButtons & MouseButtons.Left) != 0)
                    {
                        if ((Control.ModifierKeys & Keys.Escape) == Keys.Escape)
                        {
                            return false;
                        }
                        Point loMouse = oControl.PointToClient(Control.MousePosition);
                        loMouse.X = Math.Min(Math.Max(loMouse.X, oBounds.Left), oBounds.Right);
                        loMouse.Y = Math.Min(Math.Max(loMouse.Y, oBounds.Top), oBounds.Bottom);
                        if (!tAllowInvert)
                        {
                            loMouse.X = Math.Max(loMouse.X, loAnchor.X);
                            loMouse.Y = Math.Max(loMouse.Y, loAnchor.Y);
                        }
                        this.Rect = Rectangle.FromLTRB(Math.Min(loAnchor.X, loMouse.X), Math.Min(loAnchor.Y, loMouse.Y),
                                                       Math.Max(loAnchor.X, loMouse.X), Math.Max(loAnchor.Y, loMouse.Y));
                        Rectangle loFrame = oControl.RectangleToScreen(this.Rect);
                        if (loFrame != loScreenFrame)
                        {
                            ControlPaint.DrawReversibleFrame(loScreenFrame, Color.Black, FrameStyle.Dashed);
                            ControlPaint.DrawReversibleFrame(loFrame, Color.Black, FrameStyle.Dashed);
                            loScreenFrame = loFrame;
                        }
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
                finally
                {
                    ControlPaint.DrawReversibleFrame(loScreenFrame, Color.Black, FrameStyle.Dashed);
                    oControl.Capture = false;
                }
                if (this.Rect.Width < this.MinSize.Width || this.Rect.Height < this.MinSize.Height)
                {
                    this.Rect = new Rectangle(loAnchor, Size.Empty);
                }
                return true;
            }
        }
    }
}
