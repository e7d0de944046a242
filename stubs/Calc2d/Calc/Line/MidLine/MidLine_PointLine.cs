// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.MidLine
{
    /// <summary>Line halfway between a point and a line.</summary>
    public static class MidLine_PointLine
    {
        /// <summary>Line parallel to oLine through the midpoint of the point and its foot; PointOnLine when the point lies on the line.</summary>
        public static Line2d Calc(IRPoint2d oPoint, IRLine2d oLine)
        {
            Point2d oFoot = Geometry2d.FootOff(oPoint, oLine, CalcLineErrorCode_MidLine.PointOnLine);
            return new Line2d(MidPoint_PointPoint.Calc(oPoint, oFoot), oLine.Direction);
        }
    }
}
