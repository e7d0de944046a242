// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Tolerances of comparisons; also usable as extension methods on double.</summary>
    public static class JudgeConstant
    {
        #region Tolerances
        /// <summary>Tolerance of plain values.</summary>
        public const double Epsilon = 1.0e-10;
        /// <summary>Tolerance of lengths (µm).</summary>
        public const double LengthEpsilon = 1.0e-7;
        /// <summary>Tolerance of angles (radian).</summary>
        public const double AngleEpsilon = 1.0e-10;
        #endregion

        #region Judges
        /// <summary>|d| within the tolerance.</summary>
        public static bool IsZero(this double d) { return Math.Abs(d) <= Epsilon; }
        /// <summary>|d| within dEpsilon.</summary>
        public static bool IsZero(this double d, double dEpsilon) { return Math.Abs(d) <= dEpsilon; }
        /// <summary>d1 equals d2 within the tolerance.</summary>
        public static bool IsEqual(this double d1, double d2) { return Math.Abs(d1 - d2) <= Epsilon; }
        /// <summary>d1 &gt; d2 beyond the tolerance.</summary>
        public static bool IsGreaterThan(this double d1, double d2) { return d1 - d2 > Epsilon; }
        /// <summary>d1 &lt; d2 beyond the tolerance.</summary>
        public static bool IsLessThan(this double d1, double d2) { return d2 - d1 > Epsilon; }
        /// <summary>d1 &gt;= d2 within the tolerance.</summary>
        public static bool IsGreaterEqual(this double d1, double d2) { return !IsLessThan(d1, d2); }
        /// <summary>d1 &lt;= d2 within the tolerance.</summary>
        public static bool IsLessEqual(this double d1, double d2) { return !IsGreaterThan(d1, d2); }
        /// <summary>d &gt; 0.</summary>
        public static bool IsGreaterThanZero(this double d) { return IsGreaterThan(d, 0.0); }
        /// <summary>d &lt; 0.</summary>
        public static bool IsLessThanZero(this double d) { return IsLessThan(d, 0.0); }
        /// <summary>d &gt;= 0.</summary>
        public static bool IsGreaterEqualZero(this double d) { return IsGreaterEqual(d, 0.0); }
        /// <summary>d &lt;= 0.</summary>
        public static bool IsLessEqualZero(this double d) { return IsLessEqual(d, 0.0); }
        /// <summary>Length is zero within the length tolerance.</summary>
        public static bool IsLengthZero(this double d) { return Math.Abs(d) <= LengthEpsilon; }
        /// <summary>Lengths equal within the length tolerance.</summary>
        public static bool IsLengthEqual(this double d1, double d2) { return Math.Abs(d1 - d2) <= LengthEpsilon; }
        /// <summary>Angle is zero within the angle tolerance.</summary>
        public static bool IsAngleZero(this double d) { return Math.Abs(d) <= AngleEpsilon; }
        /// <summary>Angles equal within the angle tolerance.</summary>
        public static bool IsAngleEqual(this double d1, double d2) { return Math.Abs(d1 - d2) <= AngleEpsilon; }
        #endregion
    }
}
