// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Arc.ArcConstCenter
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcArcErrorCode_ArcConstCenter : CalcErrorCode
    {
        private CalcArcErrorCode_ArcConstCenter() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcArcErrorCode_ArcConstCenter DataOverFlow = new CalcArcErrorCode_ArcConstCenter();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcArcErrorCode_ArcConstCenter DataUnderFlow = new CalcArcErrorCode_ArcConstCenter();
        /// <summary>NoCalc.</summary>
        public static readonly CalcArcErrorCode_ArcConstCenter NoCalc = new CalcArcErrorCode_ArcConstCenter();
        /// <summary>NoEffectData.</summary>
        public static readonly CalcArcErrorCode_ArcConstCenter NoEffectData = new CalcArcErrorCode_ArcConstCenter();
    }
}
