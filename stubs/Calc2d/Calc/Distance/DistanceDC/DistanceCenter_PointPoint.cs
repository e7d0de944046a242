// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC
{
    /// <summary>Distance between two points.</summary>
    public static class DistanceCenter_PointPoint
    {
        /// <summary>Distance.</summary>
        public static double Calc(IRPoint2d oPoint1, IRPoint2d oPoint2) { return oPoint1.Distance(oPoint2); }
    }
}
