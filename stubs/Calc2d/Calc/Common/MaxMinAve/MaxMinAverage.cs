// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve
{
    /// <summary>Running maximum, minimum, sum and average of values.</summary>
    public partial class MaxMinAverage
    {
        private double mdMax = double.MinValue, mdMin = double.MaxValue, mdSum;

        /// <summary>Number of values given.</summary>
        public int Counter { get; private set; }
        /// <summary>Adds a value.</summary>
        public void SetData(double dValue)
        {
            mdMax = Math.Max(mdMax, dValue);
            mdMin = Math.Min(mdMin, dValue);
            mdSum += dValue;
            Counter++;
        }
        /// <summary>Largest value; DataUnderFlow when none.</summary>
        public double Max() { Check(); return mdMax; }
        /// <summary>Smallest value; DataUnderFlow when none.</summary>
        public double Min() { Check(); return mdMin; }
        /// <summary>Sum of the values.</summary>
        public double Sum() { return mdSum; }
        /// <summary>Average; DataUnderFlow when none.</summary>
        public double Average() { Check(); return mdSum / Counter; }

        private void Check() { if (Counter == 0) throw new TimsCalcException(CalcCommonErrorCode_MaxMinAverage.DataUnderFlow); }
    }
}
