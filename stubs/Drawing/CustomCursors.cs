// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Cursor shapes of the drawing views and the rubber-band tracker.
    /// </summary>
    public static partial class CustomCursors
    {
        /// <summary>
        /// Shows a cursor type on a control while a point (client pixels) is inside an area, the default cursor elsewhere.
        /// </summary>
        internal static void ShowCursor(Control oControl, Rectangle oArea, E_CursorType eType, Point oPoint)
        {
            oControl.Cursor = oArea.Contains(oPoint) ? ToCursor(eType) : Cursors.Default;
        }

        /// <summary>
        /// The cursor shown for a cursor type.
        /// </summary>
        internal static Cursor ToCursor(E_CursorType eType)
        {
            // The input cursors share their values by kind, so their kind, not the name ToString picks, gives the shape.
            if (eType == E_CursorType.InputRError || eType == E_CursorType.InputRError_TopLeft)
            {
                return eType == E_CursorType.InputRError ? Cursors.SizeWE : Cursors.SizeNS;
            }
            string lsName = eType.ToString().ToUpperInvariant();
            if (lsName.Contains("IBEAM"))
            {
                return lsName.StartsWith("VERTICAL") ? Cursors.VSplit : Cursors.HSplit;
            }
            if (lsName == "ARROW" || lsName == "NORMAL" || lsName.Contains("DEFAULT") || lsName == "CURSOR" || lsName == "CURSORTYPENONE")
            {
                return Cursors.Default;
            }
            if (lsName == "HAND" || lsName == "GRIP")
            {
                return Cursors.Hand;
            }
            if (lsName.Contains("MOVE"))
            {
                return Cursors.SizeAll;
            }
            if (lsName == "LEFTBOTTOM")
            {
                return Cursors.SizeNESW;
            }
            if (lsName == "RIGHTBOTTOM")
            {
                return Cursors.SizeNWSE;
            }
            if (lsName.Contains("VERTICAL") || lsName.Contains("VEREXT") || lsName.StartsWith("CURSORV") || lsName.Contains("ACROSS"))
            {
                return Cursors.SizeWE;
            }
            if (lsName.Contains("HORIZONTAL") || lsName.Contains("HOREXT") || lsName.StartsWith("CURSORH") || lsName.Contains("DOWN"))
            {
                return Cursors.SizeNS;
            }
            return Cursors.Cross;
        }
    }
}
