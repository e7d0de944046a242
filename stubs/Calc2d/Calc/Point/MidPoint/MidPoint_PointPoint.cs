// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint
{
    /// <summary>Midpoint of two points.</summary>
    public static class MidPoint_PointPoint
    {
        /// <summary>Point halfway between the two points.</summary>
        public static Point2d Calc(IRPoint2d oPoint1, IRPoint2d oPoint2) { return new Point2d((oPoint1.X + oPoint2.X) / 2.0, (oPoint1.Z + oPoint2.Z) / 2.0); }
    }
}
