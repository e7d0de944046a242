// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Drawing;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// Fonts of the current language.
    /// </summary>
    public static class FontManager
    {
        /// <summary>The language's font family at size fSize in eUnit (points by default), style eStyle.</summary>
        public static Font FontChange(float fSize, FontStyle eStyle, GraphicsUnit eUnit = GraphicsUnit.Point)
        {
            return new Font(SystemFonts.DefaultFont.FontFamily, fSize, eStyle, eUnit);
        }
    }
}
