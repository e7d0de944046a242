// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Drawing;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// Fonts of the current language.
    /// </summary>
    public static class FontManager
    {
        /// <summary>The language's font family at fSize points in eStyle (family sFamily when given).</summary>
        public static Font FontChange(float fSize, FontStyle eStyle, string sFamily = null)
        {
            return new Font(sFamily ?? SystemFonts.DefaultFont.FontFamily.Name, fSize, eStyle);
        }
    }
}
