// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Puts the text of a resource key on a control.
    /// </summary>
    internal static class MLangText
    {
        /// <summary>
        /// Sets the control's text to the text of the key (when there is a key).
        /// </summary>
        internal static void Load(System.Windows.Forms.Control oControl, string sResKey)
        {
            if (!string.IsNullOrEmpty(sResKey))
            {
                oControl.Text = ResManager.GetString(sResKey);
            }
        }
    }
}
