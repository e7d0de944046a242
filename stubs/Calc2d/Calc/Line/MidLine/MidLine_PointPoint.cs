// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.MidLine
{
    /// <summary>Perpendicular bisector of two points.</summary>
    public static class MidLine_PointPoint
    {
        /// <summary>Line through the midpoint, at right angles to point 1 → point 2; PointOnPoint when they coincide.</summary>
        public static Line2d Calc(IRPoint2d oPoint1, IRPoint2d oPoint2)
        {
            if (oPoint1.IsEqualXZPoint(oPoint2)) throw new TimsCalcException(CalcLineErrorCode_MidLine.PointOnPoint);
            return new Line2d(MidPoint_PointPoint.Calc(oPoint1, oPoint2), new Vector2d(oPoint1, oPoint2).Plus90());
        }
    }
}
