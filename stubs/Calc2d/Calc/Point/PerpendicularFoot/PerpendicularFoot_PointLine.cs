// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot
{
    /// <summary>Foot of the perpendicular from a point onto a line.</summary>
    public static class PerpendicularFoot_PointLine
    {
        /// <summary>Foot; PointOnLine when the point lies on the line.</summary>
        public static Point2d Calc(IRPoint2d oPoint, IRLine2d oLine)
        {
            return Geometry2d.FootOff(oPoint, oLine, CalcPointErrorCode_PerpendicularFoot.PointOnLine);
        }

        /// <summary>Foot, also for a point on the line.</summary>
        public static Point2d CalcWithoutZeroCheck(IRPoint2d oPoint, IRLine2d oLine) { return Geometry2d.Foot(oPoint, oLine); }
    }
}
