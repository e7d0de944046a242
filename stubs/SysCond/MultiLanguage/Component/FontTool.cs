// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Lets the user pick the font of font settings.
    /// </summary>
    internal static class FontTool
    {
        /// <summary>
        /// Shows the font dialog for the settings; true when a font was picked (and put into the settings).
        /// </summary>
        internal static bool Pick(IWin32Window oOwner, FontSettings oFontSettings)
        {
            if (oFontSettings == null)
            {
                return false;
            }
            using (FontDialog loDialog = new FontDialog { Font = oFontSettings.ConvertFont })
            {
                if (loDialog.ShowDialog(oOwner) != DialogResult.OK)
                {
                    return false;
                }
                oFontSettings.ConvertFont = loDialog.Font;
                return true;
            }
        }
    }
}
