// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Result of comparing a measured profile with the design: the per-point results and their statistics.</summary>
    public partial class ComparisonResult
    {
        /// <summary>Results with the index of the largest and smallest deviation, their average and standard deviation.</summary>
        public ComparisonResult(List<PointReturnData> oList, int nMax, int nMin, double dAverage, double dStandardDeviation)
        {
            PointReturnDataList = oList;
            Max = nMax;
            Min = nMin;
            Average = dAverage;
            StandardDeviation = dStandardDeviation;
        }

        /// <summary>Per design point results.</summary>
        public List<PointReturnData> PointReturnDataList { get; private set; }
        /// <summary>Index of the largest deviation (0 when none is valid, -1 for an empty list).</summary>
        public int Max { get; private set; }
        /// <summary>Index of the smallest deviation (0 when none is valid, -1 for an empty list).</summary>
        public int Min { get; private set; }
        /// <summary>Average deviation.</summary>
        public double Average { get; private set; }
        /// <summary>Population standard deviation of the deviations.</summary>
        public double StandardDeviation { get; private set; }
        /// <summary>True when any point is out of tolerance.</summary>
        public bool NGStatus { get { return PointReturnDataList.Exists(o => o.Status() == PointReturnData.E_Status.NG); } }

        /// <summary>Drops the results.</summary>
        public void ClearData() { PointReturnDataList.Clear(); Max = Min = -1; Average = StandardDeviation = 0.0; }

        /// <summary>Result of a list, with the statistics of its valid points among nStart..nEnd-1.</summary>
        internal static ComparisonResult Make(List<PointReturnData> oList, int nStart = 0, int nEnd = int.MaxValue)
        {
            int nMax = -1, nMin = -1, nCount = 0;
            double dSum = 0.0, dSquares = 0.0;
            for (int i = nStart; i < Math.Min(nEnd, oList.Count); i++)
            {
                if (!oList[i].IsValid || !oList[i].IsUsed) continue;
                double d = oList[i].Deviation;
                if (nMax < 0 || d > oList[nMax].Deviation) nMax = i;
                if (nMin < 0 || d < oList[nMin].Deviation) nMin = i;
                dSum += d;
                dSquares += d * d;
                nCount++;
            }
            if (nCount == 0 && oList.Count > 0) nMax = nMin = 0;
            double dAverage = nCount == 0 ? 0.0 : dSum / nCount;
            return new ComparisonResult(oList, nMax, nMin, dAverage, nCount == 0 ? 0.0 : Math.Sqrt(Math.Max(0.0, dSquares / nCount - dAverage * dAverage)));
        }
    }
}
