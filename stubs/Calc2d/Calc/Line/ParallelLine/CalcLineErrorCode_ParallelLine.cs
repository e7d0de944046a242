// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.ParallelLine
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcLineErrorCode_ParallelLine : CalcErrorCode
    {
        private CalcLineErrorCode_ParallelLine() { }

        /// <summary>PointOnLine.</summary>
        public static readonly CalcLineErrorCode_ParallelLine PointOnLine = new CalcLineErrorCode_ParallelLine();
    }
}
