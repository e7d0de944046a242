// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A label and a box editing a string value holder.
    /// </summary>
    public partial class MLangInputStringLabel : MLangInputLabelBase<MLangInputString>
    {
        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(ICheckString oData)
        {
            this.Input.InitData(oData);
        }
    }
}
