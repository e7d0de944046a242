// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator
{
    /// <summary>
    /// What the two-value calculator edits: two values, a main title and which value has the focus first.
    /// </summary>
    public partial class CalculatorCond2
    {
        /// <summary>Title of the dialog.</summary>
        public string MainTitle { get; set; }
        /// <summary>1: the first value has the focus first; else the second.</summary>
        public int FocusPosition { get; set; }
        /// <summary>The first value.</summary>
        public CalculatorCond TargetCalculatorCond1 { get; } = new CalculatorCond();
        /// <summary>The second value.</summary>
        public CalculatorCond TargetCalculatorCond2 { get; } = new CalculatorCond();

        /// <summary>
        /// Checks the two values against their ranges (throws when one is refused).
        /// </summary>
        public virtual void CheckRelation(double dValue1, double dValue2)
        {
            this.TargetCalculatorCond1.Check(dValue1);
            this.TargetCalculatorCond2.Check(dValue2);
        }
    }
}
