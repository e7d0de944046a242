// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointErrorCode_InflectionPoint : CalcErrorCode
    {
        private CalcPointErrorCode_InflectionPoint() { }

        /// <summary>BaseLineDataOverFlow.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint BaseLineDataOverFlow = new CalcPointErrorCode_InflectionPoint();
        /// <summary>BaseLineDataUnderFlow.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint BaseLineDataUnderFlow = new CalcPointErrorCode_InflectionPoint();
        /// <summary>PitchTooBig.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint PitchTooBig = new CalcPointErrorCode_InflectionPoint();
        /// <summary>PitchTooSmall.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint PitchTooSmall = new CalcPointErrorCode_InflectionPoint();
        /// <summary>PointIntervalDataOverFlow.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint PointIntervalDataOverFlow = new CalcPointErrorCode_InflectionPoint();
        /// <summary>PointIntervalDataUnderFlow.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint PointIntervalDataUnderFlow = new CalcPointErrorCode_InflectionPoint();
        /// <summary>PointNotFound.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint PointNotFound = new CalcPointErrorCode_InflectionPoint();
        /// <summary>WrongAngleValue.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint WrongAngleValue = new CalcPointErrorCode_InflectionPoint();
        /// <summary>ZeroDistance.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint ZeroDistance = new CalcPointErrorCode_InflectionPoint();
        /// <summary>ZeroPitch.</summary>
        public static readonly CalcPointErrorCode_InflectionPoint ZeroPitch = new CalcPointErrorCode_InflectionPoint();
    }
}
