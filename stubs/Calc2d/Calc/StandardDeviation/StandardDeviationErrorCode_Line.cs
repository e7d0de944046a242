// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class StandardDeviationErrorCode_Line : CalcErrorCode
    {
        private StandardDeviationErrorCode_Line() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly StandardDeviationErrorCode_Line DataOverFlow = new StandardDeviationErrorCode_Line();
        /// <summary>DataUnderFlow.</summary>
        public static readonly StandardDeviationErrorCode_Line DataUnderFlow = new StandardDeviationErrorCode_Line();
    }
}
