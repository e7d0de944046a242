// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Line
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcLineErrorCode_Line : CalcErrorCode
    {
        private CalcLineErrorCode_Line() { }

        /// <summary>DataOverFlow.</summary>
        public static readonly CalcLineErrorCode_Line DataOverFlow = new CalcLineErrorCode_Line();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcLineErrorCode_Line DataUnderFlow = new CalcLineErrorCode_Line();
        /// <summary>NoEffectData.</summary>
        public static readonly CalcLineErrorCode_Line NoEffectData = new CalcLineErrorCode_Line();
        /// <summary>PointOnPoint.</summary>
        public static readonly CalcLineErrorCode_Line PointOnPoint = new CalcLineErrorCode_Line();
    }
}
