// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.Point
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_Point : CalcErrorCode
    {
        private CalcPointErrorCode_Point() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcPointErrorCode_Point DataOverFlow = new CalcPointErrorCode_Point();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcPointErrorCode_Point DataUnderFlow = new CalcPointErrorCode_Point();
    }
}
