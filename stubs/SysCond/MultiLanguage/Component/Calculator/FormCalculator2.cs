// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// The two-value calculator dialog.
    /// </summary>
    public static partial class FormCalculator2
    {
        /// <summary>The first value taken on OK.</summary>
        public static double Value1 { get; private set; }
        /// <summary>The second value taken on OK.</summary>
        public static double Value2 { get; private set; }

        /// <summary>
        /// Shows the calculator for two values, checked together on OK; Value1 and Value2 then hold them.
        /// </summary>
        public static DialogResult ShowCaluculator(CalculatorCond2 oCond)
        {
            CalculatorCond[] loConds = { oCond.TargetCalculatorCond1, oCond.TargetCalculatorCond2 };
            using (CalculatorForm loForm = new CalculatorForm(oCond.MainTitle, loConds, o => oCond.CheckRelation(o[0], o[1]), oCond.FocusPosition == 1 ? 0 : 1))
            {
                DialogResult leResult = loForm.ShowDialog();
                if (leResult == DialogResult.OK)
                {
                    Value1 = loForm.Values[0];
                    Value2 = loForm.Values[1];
                }
                return leResult;
            }
        }
    }
}
