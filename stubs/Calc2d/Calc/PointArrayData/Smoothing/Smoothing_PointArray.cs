// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing
{
    /// <summary>Smoothing of a profile over a window of dCutLevel / dPitch points.</summary>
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
            if (!(dPitch > 0.0) || !(dCutLevel > 0.0) || oPoints.Length() == 0) throw new TimsCalcException(CalcPointArrayErrorCode_Smoothing.ParameterError);
            int nHalf = Math.Max(0, (int)Math.Round(dCutLevel / dPitch) / 2);
            var o = new PointArray2d(oPoints.Length());
            for (int i = 0; i < oPoints.Length(); i++)
            {
                var ld = new List<double>();
                for (int j = Math.Max(0, i - nHalf); j <= Math.Min(oPoints.Length() - 1, i + nHalf); j++) ld.Add(oPoints[j].Z);
                o[i] = new Point2d(oPoints[i].X, oValue(ld));
            }
            return o;
        }
    }
}
