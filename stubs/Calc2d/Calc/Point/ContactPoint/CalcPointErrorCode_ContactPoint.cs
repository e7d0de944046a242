// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.ContactPoint
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_ContactPoint : CalcErrorCode
    {
        private CalcPointErrorCode_ContactPoint() { }

        /// <summary>CircleBelongCircle.</summary>
        public static readonly CalcPointErrorCode_ContactPoint CircleBelongCircle = new CalcPointErrorCode_ContactPoint();
        /// <summary>PointBelongCircle.</summary>
        public static readonly CalcPointErrorCode_ContactPoint PointBelongCircle = new CalcPointErrorCode_ContactPoint();
    }
}
