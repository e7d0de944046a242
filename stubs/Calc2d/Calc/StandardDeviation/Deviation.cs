// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Spread of deviations: standard deviation, largest and smallest.</summary>
    public partial class Deviation
    {
        /// <summary>All zero.</summary>
        public Deviation() { }
        /// <summary>From its parts.</summary>
        public Deviation(double dStandardDeviation, double dMax, double dMin) { StandardDeviation = dStandardDeviation; Max = dMax; Min = dMin; }

        /// <summary>Population standard deviation.</summary>
        public double StandardDeviation { get; set; }
        /// <summary>Largest deviation.</summary>
        public double Max { get; set; }
        /// <summary>Smallest deviation.</summary>
        public double Min { get; set; }

        /// <summary>Spread of values: σ about their mean, max and min; oUnder when empty, oOver when too many.</summary>
        internal static Deviation Of(IList<double> ld, CalcErrorCode oUnder, CalcErrorCode oOver)
        {
            Calc.Geometry2d.CheckCount(ld.Count, 1, oUnder, oOver);
            double dMean = 0, dSquares = 0, dMax = double.MinValue, dMin = double.MaxValue;
            foreach (double d in ld) { dMean += d; dMax = Math.Max(dMax, d); dMin = Math.Min(dMin, d); }
            dMean /= ld.Count;
            foreach (double d in ld) dSquares += (d - dMean) * (d - dMean);
            return new Deviation(Math.Sqrt(dSquares / ld.Count), dMax, dMin);
        }
    }
}
