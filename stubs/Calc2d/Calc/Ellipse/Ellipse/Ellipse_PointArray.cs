// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Ellipse.Ellipse
{
    /// <summary>Least-squares ellipse of a point array.</summary>
    public static class Ellipse_PointArray
    {
        /// <summary>Ellipse of the conic A·x² + B·x·z + C·z² + D·x + E·z + F = 0 fitted with A + C = 1; DataUnderFlow below 5 points, NoCalc when the conic is no ellipse.</summary>
        public static Ellipse2d Calc(IRPointArray2d oPoints)
        {
            var lo = Geometry2d.Checked(oPoints, 5, CalcEllipseErrorCode_Ellipse.DataUnderFlow, CalcEllipseErrorCode_Ellipse.DataOverFlow, CalcEllipseErrorCode_Ellipse.NoEffectData);
            Ellipse2d oEllipse = Fit(lo);
            if (oEllipse == null) throw new TimsCalcException(CalcEllipseErrorCode_Ellipse.NoCalc);
            return oEllipse;
        }

        /// <summary>Fitted ellipse, or null.</summary>
        internal static Ellipse2d Fit(IList<IRPoint2d> lo)
        {
            double mx = 0, mz = 0;
            foreach (var o in lo) { mx += o.X; mz += o.Z; }
            mx /= lo.Count; mz /= lo.Count;
            // With A = 1 - C: (x² - z²)·... written as rows for C, B, D, E, F with value x².
            var lr = new List<KeyValuePair<double[], double>>();
            foreach (var o in lo)
            {
                double x = o.X - mx, z = o.Z - mz;
                lr.Add(new KeyValuePair<double[], double>(new[] { x * z, z * z - x * x, x, z, 1.0 }, -x * x));
            }
            double[] p = Geometry2d.LeastSquares(lr, 5);
            if (p == null) return null;
            double b = p[0], c = p[1], a = 1.0 - c, d = p[2], e = p[3], f = p[4];
            double dDisc = b * b - 4.0 * a * c;
            if (!(dDisc < 0.0)) return null;
            double cx = (2.0 * c * d - b * e) / dDisc, cz = (2.0 * a * e - b * d) / dDisc;
            double f0 = a * cx * cx + b * cx * cz + c * cz * cz + d * cx + e * cz + f;
            double dRoot = Math.Sqrt((a - c) * (a - c) + b * b), l1 = (a + c + dRoot) / 2.0, l2 = (a + c - dRoot) / 2.0;
            if (!(-f0 / l2 > 0.0) || !(-f0 / l1 > 0.0)) return null;
            double dLong = Math.Sqrt(-f0 / l2), dShort = Math.Sqrt(-f0 / l1);
            // The long axis lies along the eigenvector of the smaller eigenvalue l2.
            double dAngle = Math.Abs(b) < 1e-300 ? (a <= c ? 0.0 : Math.PI / 2.0) : Math.Atan2(l2 - a, b / 2.0);
            var oAngle = new Angle2d(dAngle);
            oAngle.Normal180();
            return new Ellipse2d(new Point2d(cx + mx, cz + mz), oAngle, dLong, dShort, Math.Sqrt(1.0 - dShort * dShort / (dLong * dLong)));
        }

        /// <summary>Approximate distance of a point from the ellipse (radial, in the ellipse's axes).</summary>
        internal static double Residual(IREllipse2d oEllipse, IRPoint2d oPoint)
        {
            Point2d p = Geometry2d.ToC2(new Coord2dInfo(oEllipse.CenterPoint, oEllipse.Angle.DirectionCosine()), oPoint);
            double t = Math.Atan2(p.Z / oEllipse.Short, p.X / oEllipse.Long);
            return p.R - new Point2d(oEllipse.Long * Math.Cos(t), oEllipse.Short * Math.Sin(t)).R;
        }
    }
}
