// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class StandardDeviationErrorCode_Point : CalcErrorCode
    {
        private StandardDeviationErrorCode_Point() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly StandardDeviationErrorCode_Point DataOverFlow = new StandardDeviationErrorCode_Point();
        /// <summary>DataUnderFlow.</summary>
        public static readonly StandardDeviationErrorCode_Point DataUnderFlow = new StandardDeviationErrorCode_Point();
    }
}
