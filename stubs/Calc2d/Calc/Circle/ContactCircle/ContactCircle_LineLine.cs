// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Circle.ContactCircle
{
    /// <summary>Circles of a given radius touching two lines.</summary>
    public static class ContactCircle_LineLine
    {
        /// <summary>The four circles of radius dRadius touching both lines; NoCrossPoint when the lines are parallel.</summary>
        public static List<Circle2d> Calc(double dRadius, IRLine2d oLine1, IRLine2d oLine2)
        {
            if (Geometry2d.Cross(oLine1, oLine2) == null) throw new TimsCalcException(CalcCircleErrorCode_ContactCircle.NoCrossPoint);
            var lo = new List<Circle2d>();
            // Each centre is the crossing of the two lines shifted sideways by ±radius.
            foreach (double s1 in new[] { 1.0, -1.0 })
            {
                foreach (double s2 in new[] { 1.0, -1.0 })
                {
                    lo.Add(new Circle2d(Geometry2d.Cross(Shift(oLine1, s1 * dRadius), Shift(oLine2, s2 * dRadius)), dRadius));
                }
            }
            return lo;
        }

        private static Line2d Shift(IRLine2d oLine, double d)
        {
            Vector2d n = new Vector2d(oLine.Direction).Plus90();
            return new Line2d(new Point2d(oLine.BasePoint.X + d * n.X, oLine.BasePoint.Z + d * n.Z), oLine.Direction);
        }
    }
}
