// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Arc.ArcConstRadius
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcArcErrorCode_ArcConstRadius : CalcErrorCode
    {
        private CalcArcErrorCode_ArcConstRadius() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcArcErrorCode_ArcConstRadius DataOverFlow = new CalcArcErrorCode_ArcConstRadius();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcArcErrorCode_ArcConstRadius DataUnderFlow = new CalcArcErrorCode_ArcConstRadius();
        /// <summary>NoCalc.</summary>
        public static readonly CalcArcErrorCode_ArcConstRadius NoCalc = new CalcArcErrorCode_ArcConstRadius();
        /// <summary>NoEffectData.</summary>
        public static readonly CalcArcErrorCode_ArcConstRadius NoEffectData = new CalcArcErrorCode_ArcConstRadius();
    }
}
