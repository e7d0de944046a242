// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Ellipse.Ellipse
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcEllipseErrorCode_Ellipse : CalcErrorCode
    {
        private CalcEllipseErrorCode_Ellipse() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcEllipseErrorCode_Ellipse DataOverFlow = new CalcEllipseErrorCode_Ellipse();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcEllipseErrorCode_Ellipse DataUnderFlow = new CalcEllipseErrorCode_Ellipse();
        /// <summary>NoCalc.</summary>
        public static readonly CalcEllipseErrorCode_Ellipse NoCalc = new CalcEllipseErrorCode_Ellipse();
        /// <summary>NoEffectData.</summary>
        public static readonly CalcEllipseErrorCode_Ellipse NoEffectData = new CalcEllipseErrorCode_Ellipse();
    }
}
