// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDS
{
    /// <summary>Shortest distance from a line to a circle.</summary>
    public static class DistanceShort_LineCircle
    {
        /// <summary>|distance of the centre from the line - radius|.</summary>
        public static double Calc(IRLine2d oLine, IRCircle2d oCircle) { return Math.Abs(Math.Abs(Geometry2d.SignedDistance(oCircle.CenterPoint, oLine)) - oCircle.Radius); }
    }
}
