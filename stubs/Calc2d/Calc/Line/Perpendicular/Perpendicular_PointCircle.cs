// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Perpendicular
{
    /// <summary>Normal of a circle through a point.</summary>
    public static class Perpendicular_PointCircle
    {
        /// <summary>Line from the point through the centre (based at the centre); PointBelongCircle when the point is the centre.</summary>
        public static Line2d Calc(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            if (oPoint.IsEqualXZPoint(oCircle.CenterPoint)) throw new TimsCalcException(CalcLineErrorCode_Perpendicular.PointBelongCircle);
            return new Line2d(oCircle.CenterPoint, new Vector2d(oPoint, oCircle.CenterPoint));
        }
    }
}
