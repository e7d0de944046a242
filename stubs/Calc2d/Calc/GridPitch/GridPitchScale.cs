// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Calc.GridPitch
{
    /// <summary>Scale of a grid pitch for a zoom.</summary>
    public static class GridPitchScale
    {
        /// <summary>Largest value c·10^k (c one of nCriticalValues, k whole) not above dZoom; 1 for a zoom that is not positive.</summary>
        public static double Calc(double dZoom, int[] nCriticalValues)
        {
            if (!(dZoom > 0.0) || double.IsInfinity(dZoom)) return 1.0;
            double dDecade = Math.Pow(10.0, Math.Floor(Math.Log10(dZoom))), dBest = 0.0;
            foreach (double dBase in new[] { dDecade / 10.0, dDecade })
            {
                foreach (int n in nCriticalValues) if (n * dBase <= dZoom * (1.0 + 1e-12)) dBest = Math.Max(dBest, n * dBase);
            }
            return dBest > 0.0 ? dBest : dDecade;
        }
    }
}
