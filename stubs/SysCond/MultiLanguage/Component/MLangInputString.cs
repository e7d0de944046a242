// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A text box editing a string value holder (the holder checks the length).
    /// </summary>
    public partial class MLangInputString : MLangInputTextBase
    {
        private ICheckString moData;

        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(ICheckString oData)
        {
            this.moData = oData;
            this.DisplayValue();
        }

        protected override string ValueText()
        {
            return this.moData == null ? null : this.moData.Data ?? "";
        }

        protected override bool Apply(string sText)
        {
            if (this.moData == null)
            {
                return false;
            }
            this.moData.Data = sText;
            return true;
        }
    }
}
