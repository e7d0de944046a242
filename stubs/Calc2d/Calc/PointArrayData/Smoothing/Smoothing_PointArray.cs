// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing
{
    /// <summary>
    /// Smoothing of a profile over a window dPitch wide in X; a point takes the window's value where it differs from it
    /// by more than the cut level dCutLevel (0: every point).
    /// </summary>
    public static class Smoothing_PointArray
    {
        /// <summary>Each Z replaced by the median of the Z values in the window around it.</summary>
        public static IRPointArray2d CalcMedian(double dPitch, double dCutLevel, IRPointArray2d oPoints)
        {
            return Smooth(dPitch, dCutLevel, oPoints, ld => { ld.Sort(); return ld.Count % 2 == 1 ? ld[ld.Count / 2] : (ld[ld.Count / 2 - 1] + ld[ld.Count / 2]) / 2.0; });
        }

        /// <summary>Each Z replaced by the average of the Z values in the window around it.</summary>
        public static IRPointArray2d CalcMovingAverage(double dPitch, double dCutLevel, IRPointArray2d oPoints) { return Smooth(dPitch, dCutLevel, oPoints, ld => ld.Average()); }

        private static IRPointArray2d Smooth(double dPitch, double dCutLevel, IRPointArray2d oPoints, Func<List<double>, double> oValue)
        {
            if (!(dPitch > 0.0) || !(dCutLevel >= 0.0) || oPoints.Length() == 0) throw new TimsCalcException(CalcPointArrayErrorCode_Smoothing.ParameterError);
            var o = new PointArray2d(oPoints.Length());
            for (int i = 0; i < oPoints.Length(); i++)
            {
                int nFirst = i, nLast = i;
                while (nFirst > 0 && Math.Abs(oPoints[nFirst - 1].X - oPoints[i].X) <= dPitch / 2.0) nFirst--;
                while (nLast + 1 < oPoints.Length() && Math.Abs(oPoints[nLast + 1].X - oPoints[i].X) <= dPitch / 2.0) nLast++;
                var ld = new List<double>();
                for (int j = nFirst; j <= nLast; j++) ld.Add(oPoints[j].Z);
                double dZ = oValue(ld);
                o[i] = new Point2d(oPoints[i].X, Math.Abs(oPoints[i].Z - dZ) > dCutLevel ? dZ : oPoints[i].Z);
            }
            return o;
        }
    }
}
