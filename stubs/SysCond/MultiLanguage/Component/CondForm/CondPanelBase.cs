// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A panel editing conditions: shows them when loaded, applies them on request.
    /// </summary>
    public partial class CondPanelBase : UserControl
    {
        /// <summary>
        /// Writes the edited conditions back.
        /// </summary>
        public virtual void ApplyData()
        {
        }

        /// <summary>
        /// Runs each time before the panel is shown again.
        /// </summary>
        public virtual void BeforeREDisplay()
        {
        }

        /// <summary>
        /// Shows the conditions.
        /// </summary>
        protected virtual void DisplayValue()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.DisplayValue();
        }
    }
}
