// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// The one-value calculator dialog.
    /// </summary>
    public static partial class FormCalculator
    {
        /// <summary>The value taken on OK.</summary>
        public static double Value { get; private set; }

        /// <summary>
        /// Shows the calculator for a value; on OK, Value holds the value.
        /// </summary>
        public static DialogResult ShowCaluculator(CalculatorCond oCond)
        {
            using (CalculatorForm loForm = new CalculatorForm(oCond.Title, new[] { oCond }, null, 0))
            {
                DialogResult leResult = loForm.ShowDialog();
                if (leResult == DialogResult.OK)
                {
                    Value = loForm.Values[0];
                }
                return leResult;
            }
        }
    }
}
