// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Circle.ContactCircle
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcCircleErrorCode_ContactCircle : CalcErrorCode
    {
        private CalcCircleErrorCode_ContactCircle() { }

        /// <summary>NoCrossPoint.</summary>
        public static readonly CalcCircleErrorCode_ContactCircle NoCrossPoint = new CalcCircleErrorCode_ContactCircle();
    }
}
