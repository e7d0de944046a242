// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Bisector
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcLineErrorCode_Bisector : CalcErrorCode
    {
        private CalcLineErrorCode_Bisector() { }

        /// <summary>ParallelLine.</summary>
        public static readonly CalcLineErrorCode_Bisector ParallelLine = new CalcLineErrorCode_Bisector();
    }
}
