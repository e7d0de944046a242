// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.PeakValley
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPeakValleySearchErrorCode : CalcErrorCode
    {
        private CalcPeakValleySearchErrorCode() { }

        /// <summary>BackCrossPoint.</summary>
        public static readonly CalcPeakValleySearchErrorCode BackCrossPoint = new CalcPeakValleySearchErrorCode();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcPeakValleySearchErrorCode DataUnderFlow = new CalcPeakValleySearchErrorCode();
        /// <summary>FirstCrossPointError.</summary>
        public static readonly CalcPeakValleySearchErrorCode FirstCrossPointError = new CalcPeakValleySearchErrorCode();
        /// <summary>PeakValleyError.</summary>
        public static readonly CalcPeakValleySearchErrorCode PeakValleyError = new CalcPeakValleySearchErrorCode();
        /// <summary>PeakValleyOverFlow.</summary>
        public static readonly CalcPeakValleySearchErrorCode PeakValleyOverFlow = new CalcPeakValleySearchErrorCode();
    }
}
