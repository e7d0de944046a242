// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// Two values where the first must be greater than the second.
    /// </summary>
    public partial class CalculatorCond2GT : CalculatorCond2
    {
        /// <summary>
        /// Checks the ranges and that the first value is above the second.
        /// </summary>
        public override void CheckRelation(double dValue1, double dValue2)
        {
            base.CheckRelation(dValue1, dValue2);
            if (dValue1 <= dValue2)
            {
                throw new TimsErrorException("Res_OutOfRange", this.TargetCalculatorCond1.Title + " > " + this.TargetCalculatorCond2.Title);
            }
        }
    }
}
