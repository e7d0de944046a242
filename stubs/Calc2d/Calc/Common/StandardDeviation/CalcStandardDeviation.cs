// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Common.StandardDeviation
{
    /// <summary>Standard deviation of values about a mean given first.</summary>
    public partial class CalcStandardDeviation
    {
        private double mdMean, mdSquares;
        private int mnCount;

        /// <summary>Starts over with the mean dMean.</summary>
        public void CalcStart(double dMean) { mdMean = dMean; mdSquares = 0.0; mnCount = 0; }
        /// <summary>Adds a value.</summary>
        public void SetData(double dValue) { mdSquares += (dValue - mdMean) * (dValue - mdMean); mnCount++; }
        /// <summary>Population standard deviation (divided by n); DataUnderFlow when no value.</summary>
        public double StandardDeviationN()
        {
            if (mnCount == 0) throw new TimsCalcException(CalcCommonErrorCode_StandardDeviation.DataUnderFlow);
            return Math.Sqrt(mdSquares / mnCount);
        }
    }
}
