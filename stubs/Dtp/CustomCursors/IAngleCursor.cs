// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using System.Drawing;

namespace Brasanor.Selrazo.Tims.Dtp.CustomCursors
{
    /// <summary>
    /// A frame control that draws an angle cursor from a base point through the mouse position.
    /// </summary>
    public partial interface IAngleCursor
    {
        /// <summary>Draws the angle cursor for a cursor position (control pixels).</summary>
        void AngleCursorDraw(Graphics oGraph, Pen oPen, Point oCursorPoint);
    }
}
