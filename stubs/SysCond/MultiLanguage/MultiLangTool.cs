// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// Puts the language's texts on controls.
    /// </summary>
    public static class MultiLangTool
    {
        /// <summary>Calls LoadResource() on oControl and on every control inside that has it.</summary>
        public static void CallLoadResource(Control oControl)
        {
            oControl.GetType().GetMethod("LoadResource", System.Type.EmptyTypes)?.Invoke(oControl, null);
            foreach (Control oChild in oControl.Controls)
            {
                CallLoadResource(oChild);
            }
        }
    }
}
