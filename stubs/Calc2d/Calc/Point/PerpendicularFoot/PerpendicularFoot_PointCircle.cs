// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot
{
    /// <summary>Foot of the perpendicular from a point onto a circle.</summary>
    public static class PerpendicularFoot_PointCircle
    {
        /// <summary>Nearest point of the circle; PointBelongCircle when the point is the centre.</summary>
        public static Point2d Calc(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            double d = oPoint.Distance(oCircle.CenterPoint);
            if (JudgeConstant.IsLengthZero(d)) throw new TimsCalcException(CalcPointErrorCode_PerpendicularFoot.PointBelongCircle);
            double k = oCircle.Radius / d;
            return new Point2d(oCircle.CenterPoint.X + (oPoint.X - oCircle.CenterPoint.X) * k, oCircle.CenterPoint.Z + (oPoint.Z - oCircle.CenterPoint.Z) * k);
        }
    }
}
