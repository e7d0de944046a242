// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A text box editing a double value holder in the shown unit of its kind (the holder checks the range); a double click opens the calculator.
    /// </summary>
    public partial class MLangInputDoubleBase : MLangInputTextBase
    {
        /// <summary>The bound value.</summary>
        public ICheckDouble GetData { get; private set; }
        /// <summary>True: zero is refused.</summary>
        public bool IsNonZero { get; set; }
        /// <summary>Text of the calculator's title.</summary>
        public string CalculatorString { get; set; }

        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(ICheckDouble oData)
        {
            this.GetData = oData;
            this.DisplayValue();
        }

        protected override string ValueText()
        {
            return this.GetData == null ? null : ShownText(this.GetData, this.GetData.Data);
        }

        protected override bool Apply(string sText)
        {
            if (this.GetData == null)
            {
                return false;
            }
            double ldValue = ReadShownText(this.GetData, sText);
            if (this.IsNonZero && ldValue == 0.0)
            {
                return false;
            }
            this.GetData.Data = ldValue;
            return true;
        }

        /// <summary>
        /// Opens the calculator on the value (range and unit as shown) and takes the value entered.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (this.GetData == null || this.ReadOnly)
            {
                return;
            }
            IUnitChange loUnit = UnitManager.UnitChange(this.GetData.ValueType);
            int lnDigit = loUnit.CalcDigit(this.GetData.Digit);
            CalculatorCond loCond = new CalculatorCond
            {
                Title = string.IsNullOrEmpty(this.CalculatorString) ? ResManager.GetString(this.CalculatorResKey) : this.CalculatorString,
                Unit = loUnit.UnitString,
                Digit = lnDigit,
                IsDms = loUnit.IsDms,
                MinValue = loUnit.ToSystem(this.GetData.Min, lnDigit),
                MaxValue = loUnit.ToSystem(this.GetData.Max, lnDigit),
                Value = loUnit.ToSystem(this.GetData.Data, lnDigit)
            };
            if (FormCalculator.ShowCaluculator(loCond) == DialogResult.OK)
            {
                this.Text = loCond.Shown(FormCalculator.Value);
                this.OnValidating(new CancelEventArgs());
            }
        }

        /// <summary>
        /// A value of the holder's kind as text in the shown unit, with the holder's digits.
        /// </summary>
        internal static string ShownText(ICheckDouble oData, double dValue)
        {
            IUnitChange loUnit = UnitManager.UnitChange(oData.ValueType);
            return loUnit.ToSystemString(dValue, loUnit.CalcDigit(oData.Digit));
        }

        /// <summary>
        /// A text in the shown unit of the holder's kind as a value.
        /// </summary>
        internal static double ReadShownText(ICheckDouble oData, string sText)
        {
            IUnitChange loUnit = UnitManager.UnitChange(oData.ValueType);
            double ldShown = loUnit.IsDms ? UnitChangeFunction.DmsToDeg(sText) : double.Parse(sText, NumberStyles.Float, CultureInfo.CurrentCulture);
            return loUnit.FromSystem(ldShown, loUnit.CalcDigit(oData.Digit));
        }
    }
}
