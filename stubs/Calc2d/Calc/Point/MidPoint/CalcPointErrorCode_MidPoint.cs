// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_MidPoint : CalcErrorCode
    {
        private CalcPointErrorCode_MidPoint() { }

        /// <summary>PointOnLine.</summary>
        public static readonly CalcPointErrorCode_MidPoint PointOnLine = new CalcPointErrorCode_MidPoint();
    }
}
