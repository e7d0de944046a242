// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.MidLine
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcLineErrorCode_MidLine : CalcErrorCode
    {
        private CalcLineErrorCode_MidLine() { }

        /// <summary>PointOnLine.</summary>
        public static readonly CalcLineErrorCode_MidLine PointOnLine = new CalcLineErrorCode_MidLine();
        /// <summary>PointOnPoint.</summary>
        public static readonly CalcLineErrorCode_MidLine PointOnPoint = new CalcLineErrorCode_MidLine();
    }
}
