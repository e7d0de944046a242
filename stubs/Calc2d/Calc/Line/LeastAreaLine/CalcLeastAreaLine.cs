// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.LeastAreaLine
{
    /// <summary>Minimum zone (Chebyshev) line of a point array.</summary>
    public static class CalcLeastAreaLine
    {
        /// <summary>Centre line of the narrowest strip holding all points (the strip is parallel to an edge of their convex hull).</summary>
        public static Line2d CalculateCdmzc(IRPointArray2d oPoints)
        {
            Line2d oFit = Line_PointArray.Calc(oPoints);
            var lo = Geometry2d.List(oPoints).OrderBy(o => o.X).ThenBy(o => o.Z).ToList();
            var loHull = new List<IRPoint2d>();
            // Monotone chain hull: lower part, then upper part.
            for (int nPass = 0; nPass < 2; nPass++)
            {
                int nStart = loHull.Count;
                foreach (var o in nPass == 0 ? lo : Enumerable.Reverse(lo))
                {
                    while (loHull.Count >= nStart + 2 && Turn(loHull[loHull.Count - 2], loHull[loHull.Count - 1], o) <= 0) loHull.RemoveAt(loHull.Count - 1);
                    loHull.Add(o);
                }
                loHull.RemoveAt(loHull.Count - 1);
            }
            Line2d oBest = oFit;
            double dBest = double.MaxValue;
            for (int i = 0; i < loHull.Count; i++)
            {
                IRPoint2d a = loHull[i], b = loHull[(i + 1) % loHull.Count];
                if (a.IsEqualXZPoint(b)) continue;
                var oEdge = new Line2d(a, new Vector2d(a, b));
                double dMin = 0, dMax = 0;
                foreach (var o in loHull) { double d = Geometry2d.SignedDistance(o, oEdge); dMin = Math.Min(dMin, d); dMax = Math.Max(dMax, d); }
                if (dMax - dMin < dBest)
                {
                    dBest = dMax - dMin;
                    Vector2d n = oEdge.Direction.Plus90();
                    double dMid = (dMax + dMin) / 2.0;
                    oBest = new Line2d(new Point2d(a.X + dMid * n.X, a.Z + dMid * n.Z), oEdge.Direction);
                }
            }
            // Keep the direction of the regression line (first point towards the last).
            return oBest.Direction.ScalarProduct(oFit.Direction) < 0.0 ? new Line2d(oBest.BasePoint, new Vector2d(-oBest.Direction.X, -oBest.Direction.Z)) : oBest;
        }

        private static double Turn(IRPoint2d a, IRPoint2d b, IRPoint2d c) { return (b.X - a.X) * (c.Z - a.Z) - (b.Z - a.Z) * (c.X - a.X); }
    }
}
