// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_PerpendicularFoot : CalcErrorCode
    {
        private CalcPointErrorCode_PerpendicularFoot() { }

        /// <summary>PointBelongCircle.</summary>
        public static readonly CalcPointErrorCode_PerpendicularFoot PointBelongCircle = new CalcPointErrorCode_PerpendicularFoot();
        /// <summary>PointOnLine.</summary>
        public static readonly CalcPointErrorCode_PerpendicularFoot PointOnLine = new CalcPointErrorCode_PerpendicularFoot();
    }
}
