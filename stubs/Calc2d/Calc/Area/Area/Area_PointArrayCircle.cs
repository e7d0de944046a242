// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Area.Area
{
    /// <summary>Areas between a profile and a circle.</summary>
    public static class Area_PointArrayCircle
    {
        /// <summary>The two areas enclosed by the profile between its crossings with the circle around point nIndex and either arc of the circle.</summary>
        public static List<double> Calc(int nIndex, IRPointArray2d oPoints, IRCircle2d oCircle)
        {
            return Outlines(nIndex, oPoints, oCircle).ConvertAll(Area.Enclosed);
        }

        /// <summary>
        /// Outlines of the two areas of Calc, each closed by one arc: the smaller first, as where the profile lies outside the
        /// circle the larger (its long arc) holds the smaller.
        /// </summary>
        internal static List<List<IRPoint2d>> Outlines(int nIndex, IRPointArray2d oPoints, IRCircle2d oCircle)
        {
            int n1 = 0, n2 = 0;
            Area.FindCrossings(nIndex, oPoints, o => o.Distance(oCircle.CenterPoint) - oCircle.Radius, ref n1, ref n2);
            Func<IRPoint2d, IRPoint2d, Point2d> oCross = (a, b) =>
            {
                foreach (var p in Geometry2d.Cross(new Line2d(a, new Vector2d(a, b)), oCircle)) if (Math.Abs(p.Distance(a) + p.Distance(b) - a.Distance(b)) <= 1e-9 * (1.0 + a.Distance(b))) return p;
                return new Point2d(b);
            };
            List<IRPoint2d> lo1 = Area.Outline(oPoints, n1, n2, oCross, new KeyValuePair<IRCircle2d, double>(oCircle, 1.0));
            List<IRPoint2d> lo2 = Area.Outline(oPoints, n1, n2, oCross, new KeyValuePair<IRCircle2d, double>(oCircle, -1.0));
            return Area.Enclosed(lo1) <= Area.Enclosed(lo2) ? new List<List<IRPoint2d>> { lo1, lo2 } : new List<List<IRPoint2d>> { lo2, lo1 };
        }
    }
}
