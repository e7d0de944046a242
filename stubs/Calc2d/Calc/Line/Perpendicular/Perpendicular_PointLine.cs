// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular
{
    /// <summary>Perpendicular from a point to a line.</summary>
    public static class Perpendicular_PointLine
    {
        /// <summary>Line from the point through its foot on oLine (based at the foot); PointOnLine when the point lies on the line.</summary>
        public static Line2d Calc(IRPoint2d oPoint, IRLine2d oLine)
        {
            Point2d oFoot = Geometry2d.FootOff(oPoint, oLine, CalcLineErrorCode_Perpendicular.PointOnLine);
            return new Line2d(oFoot, new Vector2d(oPoint, oFoot));
        }
    }
}
