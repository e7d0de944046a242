// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcLineErrorCode_Perpendicular : CalcErrorCode
    {
        private CalcLineErrorCode_Perpendicular() { }

        /// <summary>PointBelongCircle.</summary>
        public static readonly CalcLineErrorCode_Perpendicular PointBelongCircle = new CalcLineErrorCode_Perpendicular();
        /// <summary>PointOnLine.</summary>
        public static readonly CalcLineErrorCode_Perpendicular PointOnLine = new CalcLineErrorCode_Perpendicular();
    }
}
