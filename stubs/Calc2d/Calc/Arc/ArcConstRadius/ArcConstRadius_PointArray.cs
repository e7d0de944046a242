// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Arc.ArcConstRadius
{
    /// <summary>Circle of given radius fitted to points.</summary>
    public static class ArcConstRadius_PointArray
    {
        /// <summary>Centre minimising Σ(|p - c| - dRadius)² (Gauss-Newton from the free fit); DataUnderFlow below 2 points, NoCalc when it does not settle.</summary>
        public static Circle2d Calc(double dRadius, IRPointArray2d oPoints)
        {
            var lo = Geometry2d.List(oPoints);
            Geometry2d.CheckCount(lo.Count, 2, CalcArcErrorCode_ArcConstRadius.DataUnderFlow, CalcArcErrorCode_ArcConstRadius.DataOverFlow);
            if (!(dRadius > 0.0)) throw new TimsCalcException(CalcArcErrorCode_ArcConstRadius.NoEffectData);
            Circle2d oFree = lo.Count >= 3 ? Geometry2d.FitCircle(lo) : null;
            Point2d c;
            if (oFree != null) c = new Point2d(oFree.CenterPoint);
            else
            {
                // Start on the side of the chord's normal at the radius distance from the middle.
                var m = new Point2d((lo[0].X + lo[lo.Count - 1].X) / 2.0, (lo[0].Z + lo[lo.Count - 1].Z) / 2.0);
                Vector2d n = new Vector2d(lo[0], lo[lo.Count - 1]).Plus90();
                double h = Math.Sqrt(Math.Max(0.0, dRadius * dRadius - m.DistanceSquared(lo[0])));
                n.Normalize();
                c = new Point2d(m.X + h * n.X, m.Z + h * n.Z);
            }
            for (int nIter = 0; nIter < 100; nIter++)
            {
                double a11 = 0, a12 = 0, a22 = 0, g1 = 0, g2 = 0;
                foreach (var o in lo)
                {
                    double dx = c.X - o.X, dz = c.Z - o.Z, di = Math.Sqrt(dx * dx + dz * dz);
                    if (di == 0.0) continue;
                    double jx = dx / di, jz = dz / di, e = di - dRadius;
                    a11 += jx * jx; a12 += jx * jz; a22 += jz * jz; g1 += jx * e; g2 += jz * e;
                }
                double dDet = a11 * a22 - a12 * a12;
                if (dDet == 0.0) throw new TimsCalcException(CalcArcErrorCode_ArcConstRadius.NoCalc);
                double sx = (g1 * a22 - g2 * a12) / dDet, sz = (g2 * a11 - g1 * a12) / dDet;
                c = new Point2d(c.X - sx, c.Z - sz);
                if (Math.Abs(sx) + Math.Abs(sz) <= 1e-12 * (1.0 + c.R)) break;
            }
            if (double.IsNaN(c.X) || double.IsNaN(c.Z)) throw new TimsCalcException(CalcArcErrorCode_ArcConstRadius.NoCalc);
            return new Circle2d(c, dRadius);
        }
    }
}
