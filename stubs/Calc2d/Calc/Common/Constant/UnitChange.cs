// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Calc.Common.Constant
{
    /// <summary>Unit conversions of the geometry library.</summary>
    public static class UnitChange
    {
        /// <summary>Degree to radian.</summary>
        public static double DegreeToRadian(double dDegree) { return dDegree * Math.PI / 180.0; }
    }
}
