// Stand-in for the maker's CalcSurf surface-calculation library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Filter;
using Brasanor.Selrazo.CalcSurf.CommonCalc.Filter;

namespace Brasanor.Selrazo.CalcSurf.CalcContAna
{
    /// <summary>
    /// Spline profile filter: the profile is resampled at equal X steps and the mean line s solves
    /// (W + β·α²·D1ᵀD1 + (1 - β)·α⁴·D2ᵀD2)·s = W·z with α = 1 / (2·sin(π·Δx / λc)); the robust kind repeats this
    /// with biweight W from the residuals (limit: robust coefficient × median |residual|, 4.4 when not given).
    /// </summary>
    public static class CalcLSFilterContAna
    {
        /// <summary>Filtered profile; EM_CONTANA_FILTER_DATA1_TO_DATA2 when the profile cannot be resampled, EM_TENDANA_CALC_LSFILTER_ERROR when the filter fails.</summary>
        public static CalcLSFilterContAnaResult Calc(ICalcFilterContAna oInfo)
        {
            IRPointArray2d p = oInfo.Data2D;
            int n = Math.Min(p.Length(), Math.Max(2, oInfo.MaxDataCount));
            if (n < 4 || !(p[p.Length() - 1].X > p[0].X)) return new CalcLSFilterContAnaResult(EResult.EM_CONTANA_FILTER_DATA1_TO_DATA2, null);
            double x0 = p[0].X, dx = (p[p.Length() - 1].X - x0) / (n - 1);
            var z = new double[n];
            for (int i = 0, j = 0; i < n; i++)
            {
                double x = x0 + i * dx;
                while (j + 2 < p.Length() && p[j + 1].X < x) j++;
                double dSpan = p[j + 1].X - p[j].X;
                z[i] = dSpan == 0.0 ? p[j].Z : p[j].Z + (p[j + 1].Z - p[j].Z) * (x - p[j].X) / dSpan;
            }
            if (!(oInfo.CutOff > 0.0)) return new CalcLSFilterContAnaResult(EResult.EM_TENDANA_CALC_LSFILTER_ERROR, null);
            double a = 1.0 / (2.0 * Math.Sin(Math.PI * Math.Min(dx / oInfo.CutOff, 0.5))), b = Math.Max(0.0, Math.Min(1.0, oInfo.Tension));
            var w = Enumerable.Repeat(1.0, n).ToArray();
            double[] s = null;
            for (int nIter = 0; nIter < (oInfo.EKind == E_Filter.Robust ? 20 : 1); nIter++)
            {
                double[] sNew = Solve(z, w, b * a * a, (1.0 - b) * a * a * a * a);
                if (sNew == null) return new CalcLSFilterContAnaResult(EResult.EM_TENDANA_CALC_LSFILTER_ERROR, null);
                bool bDone = s != null && sNew.Zip(s, (u, v) => Math.Abs(u - v)).Max() <= 1e-9 * (1.0 + z.Max(Math.Abs));
                s = sNew;
                if (bDone) break;
                var lr = z.Zip(s, (u, v) => Math.Abs(u - v)).OrderBy(d => d).ToList();
                double c = (oInfo.Robust > 0.0 ? oInfo.Robust : 4.4) * lr[n / 2];
                for (int i = 0; i < n; i++) { double r = c == 0.0 ? 0.0 : (z[i] - s[i]) / c; w[i] = Math.Abs(r) < 1.0 ? (1 - r * r) * (1 - r * r) : 0.0; }
            }
            var o = new PointArray2d(n);
            for (int i = 0; i < n; i++) o[i] = new Point2d(x0 + i * dx, s[i]);
            return new CalcLSFilterContAnaResult(EResult.CommandResultOK, o);
        }

        /// <summary>Solves the pentadiagonal system (W + p·D1ᵀD1 + q·D2ᵀD2)·s = W·z by banded elimination; null when singular.</summary>
        private static double[] Solve(double[] z, double[] w, double p, double q)
        {
            int n = z.Length;
            var m = new double[n, 5];
            var r = new double[n];
            for (int i = 0; i < n; i++) { m[i, 2] = w[i]; r[i] = w[i] * z[i]; }
            Action<int[], double[], double> oAdd = (ln, lc, k) => { foreach (int i in Enumerable.Range(0, ln.Length)) foreach (int j in Enumerable.Range(0, ln.Length)) m[ln[i], ln[j] - ln[i] + 2] += k * lc[i] * lc[j]; };
            for (int i = 0; i + 1 < n; i++) oAdd(new[] { i, i + 1 }, new[] { -1.0, 1.0 }, p);
            for (int i = 0; i + 2 < n; i++) oAdd(new[] { i, i + 1, i + 2 }, new[] { 1.0, -2.0, 1.0 }, q);
            for (int k = 0; k < n; k++)
            {
                if (Math.Abs(m[k, 2]) < 1e-300) return null;
                for (int i = k + 1; i <= Math.Min(n - 1, k + 2); i++)
                {
                    double f = m[i, k - i + 2] / m[k, 2];
                    for (int j = k; j <= Math.Min(n - 1, k + 2); j++) m[i, j - i + 2] -= f * m[k, j - k + 2];
                    r[i] -= f * r[k];
                }
            }
            var s = new double[n];
            for (int k = n - 1; k >= 0; k--)
            {
                double d = r[k];
                for (int j = k + 1; j <= Math.Min(n - 1, k + 2); j++) d -= m[k, j - k + 2] * s[j];
                s[k] = d / m[k, 2];
            }
            return s;
        }
    }
}
