// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.PeakValley
{
    /// <summary>Search of the peaks and valleys of a profile about a level.</summary>
    public static class PeakValleySearch_PointArray
    {
        /// <summary>
        /// Sections between successive crossings of Z = dLevel that reach beyond dThreshold above (peak) or below
        /// (valley) it, beginning with the first of the kind eStart. DataUnderFlow below 2 points,
        /// FirstCrossPointError without a crossing, PeakValleyError without a section, PeakValleyOverFlow above nMaxCount.
        /// </summary>
        public static List<PeakValleyInfo> Calc(IRPointArray2d oPoints, double dThreshold, E_PeakValley eStart, int nMaxCount, double dLevel)
        {
            var lo = Calc2d.Calc.Geometry2d.List(oPoints);
            if (lo.Count < 2) throw new TimsCalcException(CalcPeakValleySearchErrorCode.DataUnderFlow);
            var loCross = new List<Point2d>();
            var ln = new List<int>();
            // A crossing runs from the last point off the level to the next one off it on the other side; one that
            // lands on samples on the level is counted once, at the first of them.
            for (int i = 0, iLast = -1; i < lo.Count; i++)
            {
                double d1 = lo[i].Z - dLevel;
                if (d1 == 0.0) continue;
                double d0 = iLast < 0 ? d1 : lo[iLast].Z - dLevel;
                if (d0 * d1 < 0.0)
                {
                    var p = new Point2d(lo[iLast + 1 < i ? iLast + 1 : iLast]);
                    if (iLast + 1 == i) p.Interpolate(lo[i], d0 / (d0 - d1));
                    loCross.Add(p);
                    ln.Add(i - 1);
                }
                iLast = i;
            }
            if (loCross.Count == 0) throw new TimsCalcException(CalcPeakValleySearchErrorCode.FirstCrossPointError);
            var loResult = new List<PeakValleyInfo>();
            bool bPeakFirst = eStart == E_PeakValley.Peak || eStart == E_PeakValley.Peak_Valley;
            for (int k = 0; k + 1 < loCross.Count; k++)
            {
                IRPoint2d oMax = lo[ln[k] + 1], oMin = oMax;
                for (int i = ln[k] + 1; i <= ln[k + 1]; i++) { if (lo[i].Z > oMax.Z) oMax = lo[i]; if (lo[i].Z < oMin.Z) oMin = lo[i]; }
                bool bPeak = oMax.Z - dLevel > dThreshold, bValley = dLevel - oMin.Z > dThreshold;
                if (!bPeak && !bValley) continue;
                if (loResult.Count == 0 && bPeak != bPeakFirst) continue;
                loResult.Add(new PeakValleyInfo(bPeak ? E_PeakValley.Peak : E_PeakValley.Valley, loCross[k], loCross[k + 1], new Point2d(bPeak ? oMax : oMin)));
                if (loResult.Count > nMaxCount) throw new TimsCalcException(CalcPeakValleySearchErrorCode.PeakValleyOverFlow);
            }
            if (loResult.Count == 0) throw new TimsCalcException(CalcPeakValleySearchErrorCode.PeakValleyError);
            return loResult;
        }
    }
}
