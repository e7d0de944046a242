// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PeakValley;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArray
{
    /// <summary>Peaks and valleys of a profile about the X axis.</summary>
    public static class XAxisPitch_PointArray
    {
        /// <summary>The peak/valley search about Z = 0 (see PeakValleySearch_PointArray).</summary>
        public static List<PeakValleyInfo> Calc(IRPointArray2d oPoints, double dThreshold, E_PeakValley eStart, int nMaxCount) { return PeakValleySearch_PointArray.Calc(oPoints, dThreshold, eStart, nMaxCount, 0.0); }
    }
}
