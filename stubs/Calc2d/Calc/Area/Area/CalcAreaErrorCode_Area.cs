// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Area.Area
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcAreaErrorCode_Area : CalcErrorCode
    {
        private CalcAreaErrorCode_Area() { }

        /// <summary>FailPick.</summary>
        public static readonly CalcAreaErrorCode_Area FailPick = new CalcAreaErrorCode_Area();
        /// <summary>NotEnoughCrossPoints.</summary>
        public static readonly CalcAreaErrorCode_Area NotEnoughCrossPoints = new CalcAreaErrorCode_Area();
    }
}
