// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDS
{
    /// <summary>Shortest distance from a point to a circle.</summary>
    public static class DistanceShort_PointCircle
    {
        /// <summary>|distance to the centre - radius|.</summary>
        public static double Calc(IRPoint2d oPoint, IRCircle2d oCircle) { return Math.Abs(oPoint.Distance(oCircle.CenterPoint) - oCircle.Radius); }
    }
}
