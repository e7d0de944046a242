// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Globalization;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// What the calculator edits: a value with its title, unit, digits and range.
    /// </summary>
    public partial class CalculatorCond
    {
        #region Properties
        /// <summary>Title of the value.</summary>
        public string Title { get; set; }
        /// <summary>Unit text.</summary>
        public string Unit { get; set; }
        /// <summary>Decimals shown.</summary>
        public int Digit { get; set; }
        /// <summary>True: shown as degrees, minutes and seconds.</summary>
        public bool IsDms { get; set; }
        /// <summary>Smallest value allowed.</summary>
        public double MinValue { get; set; }
        /// <summary>Largest value allowed.</summary>
        public double MaxValue { get; set; }
        /// <summary>The value.</summary>
        public double Value { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// A value as text with the digits (or in degrees, minutes, seconds).
        /// </summary>
        internal string Shown(double dValue)
        {
            return this.IsDms ? UnitChangeFunction.DegToDms(dValue, E_DmsFormat.DDMMSS) : UnitChangeFunction.ToRoundString(dValue, this.Digit);
        }

        /// <summary>
        /// Reads a text as a value rounded to the digits; a value outside the range is refused.
        /// </summary>
        internal double Read(string sText)
        {
            double ldValue = this.IsDms ? UnitChangeFunction.DmsToDeg(sText) : UnitChangeFunction.ToRound(double.Parse(sText, NumberStyles.Float, CultureInfo.CurrentCulture), this.Digit);
            this.Check(ldValue);
            return ldValue;
        }

        /// <summary>
        /// Refuses a value outside the range.
        /// </summary>
        internal void Check(double dValue)
        {
            if (dValue < this.MinValue || dValue > this.MaxValue)
            {
                throw new TimsErrorException("Res_OutOfRange", this.Shown(this.MinValue) + " - " + this.Shown(this.MaxValue));
            }
        }
        #endregion
    }
}
