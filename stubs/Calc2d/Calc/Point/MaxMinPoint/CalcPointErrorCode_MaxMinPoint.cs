// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_MaxMinPoint : CalcErrorCode
    {
        private CalcPointErrorCode_MaxMinPoint() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcPointErrorCode_MaxMinPoint DataOverFlow = new CalcPointErrorCode_MaxMinPoint();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcPointErrorCode_MaxMinPoint DataUnderFlow = new CalcPointErrorCode_MaxMinPoint();
    }
}
