// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.TangentLine
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcLineErrorCode_TangentLine : CalcErrorCode
    {
        private CalcLineErrorCode_TangentLine() { }

        /// <summary>CircleBelongCircle.</summary>
        public static readonly CalcLineErrorCode_TangentLine CircleBelongCircle = new CalcLineErrorCode_TangentLine();
        /// <summary>PointBelongCircle.</summary>
        public static readonly CalcLineErrorCode_TangentLine PointBelongCircle = new CalcLineErrorCode_TangentLine();
    }
}
