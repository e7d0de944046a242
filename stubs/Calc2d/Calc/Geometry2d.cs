// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc
{
    /// <summary>Shared plane geometry of the calculation classes.</summary>
    internal static class Geometry2d
    {
        /// <summary>Most points a calculation accepts.</summary>
        internal const int MaxDataCount = 10000000;

        /// <summary>Throws oUnder when fewer than nMin points, oOver when more than MaxDataCount.</summary>
        internal static void CheckCount(int nCount, int nMin, CalcErrorCode oUnder, CalcErrorCode oOver)
        {
            if (nCount < nMin) throw new TimsCalcException(oUnder);
            if (nCount > MaxDataCount) throw new TimsCalcException(oOver);
        }

        /// <summary>Points of an array after the count check; oNoEffect when a coordinate is not a number.</summary>
        internal static List<IRPoint2d> Checked(IRPointArray2d oPoints, int nMin, CalcErrorCode oUnder, CalcErrorCode oOver, CalcErrorCode oNoEffect)
        {
            var lo = List(oPoints);
            CheckCount(lo.Count, nMin, oUnder, oOver);
            foreach (var o in lo) if (double.IsNaN(o.X) || double.IsNaN(o.Z)) throw new TimsCalcException(oNoEffect);
            return lo;
        }

        /// <summary>Points of an array as a list.</summary>
        internal static List<IRPoint2d> List(IRPointArray2d oPoints)
        {
            var lo = new List<IRPoint2d>();
            for (int i = 0; i < oPoints.Length(); i++) if (oPoints[i] != null) lo.Add(oPoints[i]);
            return lo;
        }

        /// <summary>Signed distance of a point from a line (positive on the left of its direction).</summary>
        internal static double SignedDistance(IRPoint2d oPoint, IRLine2d oLine)
        {
            IRVector2d oDir = oLine.Direction;
            return oDir.X * (oPoint.Z - oLine.BasePoint.Z) - oDir.Z * (oPoint.X - oLine.BasePoint.X);
        }

        /// <summary>Foot of the perpendicular from a point onto a line.</summary>
        internal static Point2d Foot(IRPoint2d oPoint, IRLine2d oLine)
        {
            IRVector2d oDir = oLine.Direction;
            IRPoint2d oBase = oLine.BasePoint;
            double t = (oPoint.X - oBase.X) * oDir.X + (oPoint.Z - oBase.Z) * oDir.Z;
            return new Point2d(oBase.X + t * oDir.X, oBase.Z + t * oDir.Z);
        }

        /// <summary>Foot of the perpendicular from a point off the line; oOnLine is thrown for a point on it.</summary>
        internal static Point2d FootOff(IRPoint2d oPoint, IRLine2d oLine, CalcErrorCode oOnLine)
        {
            Point2d oFoot = Foot(oPoint, oLine);
            if (JudgeConstant.IsLengthZero(oFoot.Distance(oPoint))) throw new TimsCalcException(oOnLine);
            return oFoot;
        }

        /// <summary>Crossing of two lines; null when they are parallel.</summary>
        internal static Point2d Cross(IRLine2d oLine1, IRLine2d oLine2)
        {
            IRVector2d d1 = oLine1.Direction, d2 = oLine2.Direction;
            double dDen = d1.X * d2.Z - d1.Z * d2.X;
            if (JudgeConstant.IsAngleZero(dDen)) return null;
            IRPoint2d p1 = oLine1.BasePoint, p2 = oLine2.BasePoint;
            double t = ((p2.X - p1.X) * d2.Z - (p2.Z - p1.Z) * d2.X) / dDen;
            return new Point2d(p1.X + t * d1.X, p1.Z + t * d1.Z);
        }

        /// <summary>Crossings of a line with a circle (0, 1 or 2 points, in the line's direction).</summary>
        internal static List<Point2d> Cross(IRLine2d oLine, IRCircle2d oCircle)
        {
            var lo = new List<Point2d>();
            Point2d oFoot = Foot(oCircle.CenterPoint, oLine);
            double dDist = oFoot.Distance(oCircle.CenterPoint);
            if (JudgeConstant.IsLengthEqual(dDist, oCircle.Radius)) lo.Add(oFoot);
            else if (dDist < oCircle.Radius)
            {
                double h = Math.Sqrt(oCircle.Radius * oCircle.Radius - dDist * dDist);
                IRVector2d d = oLine.Direction;
                lo.Add(new Point2d(oFoot.X - h * d.X, oFoot.Z - h * d.Z));
                lo.Add(new Point2d(oFoot.X + h * d.X, oFoot.Z + h * d.Z));
            }
            return lo;
        }

        /// <summary>Crossings of two circles (0, 1 or 2 points); null when the centres coincide.</summary>
        internal static List<Point2d> Cross(IRCircle2d oCircle1, IRCircle2d oCircle2)
        {
            IRPoint2d c1 = oCircle1.CenterPoint, c2 = oCircle2.CenterPoint;
            double d = c1.Distance(c2), r1 = oCircle1.Radius, r2 = oCircle2.Radius;
            if (JudgeConstant.IsLengthZero(d)) return null;
            var lo = new List<Point2d>();
            double a = (d * d + r1 * r1 - r2 * r2) / (2.0 * d);
            double h2 = r1 * r1 - a * a;
            double ux = (c2.X - c1.X) / d, uz = (c2.Z - c1.Z) / d;
            var oMid = new Point2d(c1.X + a * ux, c1.Z + a * uz);
            if (JudgeConstant.IsLengthEqual(d, r1 + r2) || JudgeConstant.IsLengthEqual(d, Math.Abs(r1 - r2))) lo.Add(oMid);
            else if (h2 > 0.0)
            {
                double h = Math.Sqrt(h2);
                lo.Add(new Point2d(oMid.X + h * uz, oMid.Z - h * ux));
                lo.Add(new Point2d(oMid.X - h * uz, oMid.Z + h * ux));
            }
            return lo;
        }

        /// <summary>Least-squares (orthogonal) line through points, directed from the first point to the last.</summary>
        internal static Line2d FitLine(IList<IRPoint2d> lo)
        {
            double mx = 0, mz = 0, sxx = 0, szz = 0, sxz = 0;
            foreach (var o in lo) { mx += o.X; mz += o.Z; }
            mx /= lo.Count; mz /= lo.Count;
            foreach (var o in lo) { double dx = o.X - mx, dz = o.Z - mz; sxx += dx * dx; szz += dz * dz; sxz += dx * dz; }
            double dAngle = 0.5 * Math.Atan2(2.0 * sxz, sxx - szz);
            var oDir = new Vector2d(Math.Cos(dAngle), Math.Sin(dAngle));
            if (oDir.ScalarProduct(new Vector2d(lo[0], lo[lo.Count - 1])) < 0.0) oDir.Negate();
            return new Line2d(new Point2d(mx, mz), oDir);
        }

        /// <summary>Least-squares (geometric) circle through points; null when the points lie on a line.</summary>
        internal static Circle2d FitCircle(IList<IRPoint2d> lo)
        {
            // Algebraic fit on centred data, then Gauss-Newton steps on the geometric distances.
            double mx = 0, mz = 0;
            foreach (var o in lo) { mx += o.X; mz += o.Z; }
            mx /= lo.Count; mz /= lo.Count;
            double suu = 0, svv = 0, suv = 0, suuu = 0, svvv = 0, suvv = 0, svuu = 0;
            foreach (var o in lo)
            {
                double u = o.X - mx, v = o.Z - mz;
                suu += u * u; svv += v * v; suv += u * v; suuu += u * u * u; svvv += v * v * v; suvv += u * v * v; svuu += v * u * u;
            }
            double dDet = suu * svv - suv * suv;
            if (Math.Abs(dDet) <= 1e-12 * Math.Max(1.0, suu * svv)) return null;
            double b1 = 0.5 * (suuu + suvv), b2 = 0.5 * (svvv + svuu);
            double cx = (b1 * svv - b2 * suv) / dDet, cz = (b2 * suu - b1 * suv) / dDet;
            for (int nIter = 0; nIter < 50; nIter++)
            {
                double r = 0;
                foreach (var o in lo) r += Math.Sqrt((o.X - mx - cx) * (o.X - mx - cx) + (o.Z - mz - cz) * (o.Z - mz - cz));
                r /= lo.Count;
                double a11 = 0, a12 = 0, a22 = 0, g1 = 0, g2 = 0, sjx = 0, sjz = 0, se = 0;
                foreach (var o in lo)
                {
                    double dx = cx - (o.X - mx), dz = cz - (o.Z - mz), di = Math.Sqrt(dx * dx + dz * dz);
                    if (di == 0.0) continue;
                    double jx = dx / di, jz = dz / di, e = di - r;
                    a11 += jx * jx; a12 += jx * jz; a22 += jz * jz; g1 += jx * e; g2 += jz * e; sjx += jx; sjz += jz; se += e;
                }
                // r is the mean distance, so each residual's gradient is its own less the mean one.
                a11 -= sjx * sjx / lo.Count; a12 -= sjx * sjz / lo.Count; a22 -= sjz * sjz / lo.Count; g1 -= sjx * se / lo.Count; g2 -= sjz * se / lo.Count;
                double dD = a11 * a22 - a12 * a12;
                if (dD == 0.0) break;
                double sx = (g1 * a22 - g2 * a12) / dD, sz = (g2 * a11 - g1 * a12) / dD;
                cx -= sx; cz -= sz;
                if (Math.Abs(sx) + Math.Abs(sz) < 1e-12 * (1.0 + Math.Abs(cx) + Math.Abs(cz))) break;
            }
            double dR = 0;
            foreach (var o in lo) dR += Math.Sqrt((o.X - mx - cx) * (o.X - mx - cx) + (o.Z - mz - cz) * (o.Z - mz - cz));
            return new Circle2d(new Point2d(cx + mx, cz + mz), dR / lo.Count);
        }

        /// <summary>Solution x of a·x = b (Gauss-Jordan with partial pivoting); null when a is singular.</summary>
        internal static double[] Solve(double[,] a, double[] b)
        {
            int n = b.Length;
            var m = new double[n, n + 1];
            for (int r = 0; r < n; r++) { for (int c = 0; c < n; c++) m[r, c] = a[r, c]; m[r, n] = b[r]; }
            for (int k = 0; k < n; k++)
            {
                int nPivot = k;
                for (int r = k + 1; r < n; r++) if (Math.Abs(m[r, k]) > Math.Abs(m[nPivot, k])) nPivot = r;
                if (Math.Abs(m[nPivot, k]) < 1e-300) return null;
                for (int c = 0; c <= n; c++) { double t = m[k, c]; m[k, c] = m[nPivot, c]; m[nPivot, c] = t; }
                for (int r = 0; r < n; r++)
                {
                    if (r == k) continue;
                    double f = m[r, k] / m[k, k];
                    for (int c = k; c <= n; c++) m[r, c] -= f * m[k, c];
                }
            }
            var x = new double[n];
            for (int r = 0; r < n; r++) x[r] = m[r, n] / m[r, r];
            return x;
        }

        /// <summary>Least-squares solution of rows·x ≈ values (normal equations); null when singular.</summary>
        internal static double[] LeastSquares(IEnumerable<KeyValuePair<double[], double>> oRows, int n)
        {
            var a = new double[n, n];
            var b = new double[n];
            foreach (var o in oRows) for (int r = 0; r < n; r++) { b[r] += o.Key[r] * o.Value; for (int c = 0; c < n; c++) a[r, c] += o.Key[r] * o.Key[c]; }
            return Solve(a, b);
        }

        /// <summary>Point given in the base system as seen in oCoord.</summary>
        internal static Point2d ToC2(IRCoord2dInfo oCoord, IRTuple2d oPoint)
        {
            double c = oCoord.Vector.X, s = oCoord.Vector.Z, dx = oPoint.X - oCoord.OriginPoint.X, dz = oPoint.Z - oCoord.OriginPoint.Z;
            return new Point2d(c * dx + s * dz, -s * dx + c * dz);
        }

        /// <summary>Point given in oCoord as seen in the base system.</summary>
        internal static Point2d ToC1(IRCoord2dInfo oCoord, IRTuple2d oPoint)
        {
            double c = oCoord.Vector.X, s = oCoord.Vector.Z;
            return new Point2d(oCoord.OriginPoint.X + c * oPoint.X - s * oPoint.Z, oCoord.OriginPoint.Z + s * oPoint.X + c * oPoint.Z);
        }
    }
}
