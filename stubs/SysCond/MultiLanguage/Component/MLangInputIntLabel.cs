// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A label and a box editing an integer value holder.
    /// </summary>
    public partial class MLangInputIntLabel : MLangInputLabelBase<MLangInputInt>
    {
        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(CheckInt oData)
        {
            this.Input.InitData(oData);
        }
    }
}
