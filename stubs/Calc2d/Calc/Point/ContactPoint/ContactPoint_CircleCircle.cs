// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.ContactPoint
{
    /// <summary>Tangent points of the common tangents of two circles.</summary>
    public static class ContactPoint_CircleCircle
    {
        /// <summary>Tangent points: the first half on circle 1, the second half on circle 2 (see CalcWithoutSort).</summary>
        public static List<Point2d> Calc(IRCircle2d oCircle1, IRCircle2d oCircle2) { return CalcWithoutSort(oCircle1, oCircle2); }

        /// <summary>
        /// Touching inside: the touch point. Crossing: 4 points (outer tangents, circle 1 then circle 2).
        /// Touching outside: 5 points, the touch point in the middle. Apart: 8 points (outer then inner tangents, circle 1 then circle 2).
        /// CircleBelongCircle when one circle lies inside the other, SameCenterPoint for equal centres.
        /// </summary>
        public static List<Point2d> CalcWithoutSort(IRCircle2d oCircle1, IRCircle2d oCircle2)
        {
            IRPoint2d c1 = oCircle1.CenterPoint, c2 = oCircle2.CenterPoint;
            double r1 = oCircle1.Radius, r2 = oCircle2.Radius, d = c1.Distance(c2);
            if (JudgeConstant.IsLengthZero(d)) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.SameCenterPoint);
            if (JudgeConstant.IsLengthEqual(d, Math.Abs(r1 - r2))) return Geometry2d.Cross(oCircle1, oCircle2);
            if (d < Math.Abs(r1 - r2)) throw new TimsCalcException(CalcPointErrorCode_ContactPoint.CircleBelongCircle);
            double a = Math.Atan2(c2.Z - c1.Z, c2.X - c1.X);
            var lo1 = new List<Point2d>();
            var lo2 = new List<Point2d>();
            // Tangent normal n at angle a ± acos((r1 ∓ r2) / d): outer tangents use r1 - r2, inner ones r1 + r2.
            foreach (double s in new[] { 1.0, -1.0 })
            {
                if (s < 0 && d < r1 + r2 && !JudgeConstant.IsLengthEqual(d, r1 + r2)) break;
                if (s < 0 && JudgeConstant.IsLengthEqual(d, r1 + r2)) { lo1.AddRange(Geometry2d.Cross(oCircle1, oCircle2)); continue; }
                double b = Math.Acos(Math.Max(-1.0, Math.Min(1.0, (r1 - s * r2) / d)));
                foreach (double t in new[] { a + b, a - b })
                {
                    lo1.Add(new Point2d(c1.X + r1 * Math.Cos(t), c1.Z + r1 * Math.Sin(t)));
                    lo2.Add(new Point2d(c2.X + s * r2 * Math.Cos(t), c2.Z + s * r2 * Math.Sin(t)));
                }
            }
            lo1.AddRange(lo2);
            return lo1;
        }
    }
}
