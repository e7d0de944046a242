// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Circle.Circle
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcCircleErrorCode_Circle : CalcErrorCode
    {
        private CalcCircleErrorCode_Circle() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcCircleErrorCode_Circle DataOverFlow = new CalcCircleErrorCode_Circle();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcCircleErrorCode_Circle DataUnderFlow = new CalcCircleErrorCode_Circle();
        /// <summary>NoCalc.</summary>
        public static readonly CalcCircleErrorCode_Circle NoCalc = new CalcCircleErrorCode_Circle();
        /// <summary>NoEffectData.</summary>
        public static readonly CalcCircleErrorCode_Circle NoEffectData = new CalcCircleErrorCode_Circle();
    }
}
