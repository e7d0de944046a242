// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Reloads the resource texts of a control and everything in it.
    /// </summary>
    public static partial class MultiLangTool
    {
        /// <summary>
        /// Calls LoadResource on the control and on every control inside it that has resource texts.
        /// </summary>
        public static void CallLoadResource(Control oControl)
        {
            (oControl as IMLangComponent)?.LoadResource();
            foreach (Control loChild in oControl.Controls)
            {
                CallLoadResource(loChild);
            }
        }
    }
}
