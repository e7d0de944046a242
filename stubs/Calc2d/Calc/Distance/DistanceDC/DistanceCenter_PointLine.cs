// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC
{
    /// <summary>Distance from a point to a line.</summary>
    public static class DistanceCenter_PointLine
    {
        /// <summary>Perpendicular distance.</summary>
        public static double Calc(IRPoint2d oPoint, IRLine2d oLine) { return Math.Abs(Geometry2d.SignedDistance(oPoint, oLine)); }
    }
}
