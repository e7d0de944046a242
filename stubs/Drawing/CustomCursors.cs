// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Cursor shapes of the drawing views and the rubber-band tracker.
    /// </summary>
    public static partial class CustomCursors
    {
        /// <summary>
        /// The cursor shown for a cursor type.
        /// </summary>
        internal static Cursor ToCursor(E_CursorType eType)
        {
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
