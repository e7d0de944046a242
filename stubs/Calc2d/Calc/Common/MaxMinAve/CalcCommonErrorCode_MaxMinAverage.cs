// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcCommonErrorCode_MaxMinAverage : CalcErrorCode
    {
        private CalcCommonErrorCode_MaxMinAverage() { }

        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcCommonErrorCode_MaxMinAverage DataUnderFlow = new CalcCommonErrorCode_MaxMinAverage();
    }
}
