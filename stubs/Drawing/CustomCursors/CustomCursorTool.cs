// Stand-in for the maker's Drawing toolkit (not in this tree): the cursor shapes behind E_CursorType.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Drawing.CustomCursors
{
    /// <summary>
    /// Picks the standard Windows Forms cursor nearest to a custom cursor type.
    /// </summary>
    internal static class CustomCursorTool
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
