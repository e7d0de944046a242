// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Globalization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A text box editing an integer value holder (the holder checks the range).
    /// </summary>
    public partial class MLangInputInt : MLangInputTextBase
    {
        private CheckInt moData;

        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(CheckInt oData)
        {
            this.moData = oData;
            this.DisplayValue();
        }

        protected override string ValueText()
        {
            return this.moData?.Data.ToString(CultureInfo.CurrentCulture);
        }

        protected override bool Apply(string sText)
        {
            if (this.moData == null)
            {
                return false;
            }
            this.moData.Data = int.Parse(sText, NumberStyles.Integer, CultureInfo.CurrentCulture);
            return true;
        }
    }
}
