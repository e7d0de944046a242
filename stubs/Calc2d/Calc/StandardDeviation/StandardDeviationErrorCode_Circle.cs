// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class StandardDeviationErrorCode_Circle : CalcErrorCode
    {
        private StandardDeviationErrorCode_Circle() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly StandardDeviationErrorCode_Circle DataOverFlow = new StandardDeviationErrorCode_Circle();
        /// <summary>DataUnderFlow.</summary>
        public static readonly StandardDeviationErrorCode_Circle DataUnderFlow = new StandardDeviationErrorCode_Circle();
    }
}
