// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint
{
    /// <summary>Midpoint of a point and a line.</summary>
    public static class MidPoint_PointLine
    {
        /// <summary>Point halfway between the point and its foot on the line; PointOnLine when the point lies on it.</summary>
        public static Point2d Calc(IRPoint2d oPoint, IRLine2d oLine)
        {
            Point2d oFoot = Geometry2d.FootOff(oPoint, oLine, CalcPointErrorCode_MidPoint.PointOnLine);
            return MidPoint_PointPoint.Calc(oPoint, oFoot);
        }
    }
}
