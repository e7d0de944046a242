// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.ContactPoint
{
    /// <summary>Tangent points of the tangents from a point to a circle.</summary>
    public static class ContactPoint_PointCircle
    {
        /// <summary>The two tangent points (one when the point is on the circle); PointBelongCircle when the point is inside.</summary>
        public static List<Point2d> Calc(IRPoint2d oPoint, IRCircle2d oCircle)
        {
            IRPoint2d c = oCircle.CenterPoint;
            double d = oPoint.Distance(c), r = oCircle.Radius;
            if (JudgeConstant.IsLengthEqual(d, r)) return new List<Point2d> { new Point2d(oPoint) };
            if (d < r) throw new TimsCalcException(CalcPointErrorCode_ContactPoint.PointBelongCircle);
            double a = Math.Atan2(oPoint.Z - c.Z, oPoint.X - c.X), b = Math.Acos(r / d);
            return new List<Point2d> { new Point2d(c.X + r * Math.Cos(a + b), c.Z + r * Math.Sin(a + b)), new Point2d(c.X + r * Math.Cos(a - b), c.Z + r * Math.Sin(a - b)) };
        }
    }
}
