// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDL
{
    /// <summary>Longest distance from a point to a circle.</summary>
    public static class DistanceLong_PointCircle
    {
        /// <summary>Distance to the centre plus the radius.</summary>
        public static double Calc(IRPoint2d oPoint, IRCircle2d oCircle) { return oPoint.Distance(oCircle.CenterPoint) + oCircle.Radius; }
    }
}
