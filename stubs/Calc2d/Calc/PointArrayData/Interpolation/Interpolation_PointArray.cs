// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation
{
    /// <summary>Resampling of a profile.</summary>
    public static class Interpolation_PointArray
    {
        /// <summary>
        /// Hands the receiver the profile resampled by eType: X types at multiples of dXPitch of X, Z types at multiples
        /// of dZPitch of Z (A, FixSection* and R, FixDistanceContinue types likewise on the polar point's A = X and R = Z),
        /// XZ types at steps of dXPitch along the path, other types the points unchanged (None, NoChange: polar points).
        /// ParameterError for a pitch that is not positive or an empty profile; InterpolationCancelException when the receiver refuses a point.
        /// </summary>
        public static void CalcInterpolate(IRPointArray2d oPoints, double dXPitch, double dZPitch, E_InterpolationType eType, IInterpolationReceiver oReceiver)
        {
            var lo = Calc.Geometry2d.List(oPoints);
            if (lo.Count == 0) throw new TimsCalcException(Interpolation_PointArray2dErrorCode.ParameterError);
            // The file-output names map onto the axis names: LINE = X, LINE_T = Z, LINE_XZ = XZ, ANGLE(_SN) = A.
        string s = eType.ToString().Replace("LINE_T", "Z").Replace("LINE_XZ", "XZ").Replace("LINE", "X").Replace("ANGLE_SN", "A").Replace("ANGLE", "A");
            bool bPolar = s == "A" || s == "R" || s == "None" || s.StartsWith("ACenter") || s.StartsWith("Polar") || s.StartsWith("FixSection") || s.StartsWith("FixDistance") || s == "NoChange";
            int nAxis = s.StartsWith("XZ") || s.EndsWith("XZ") || s.StartsWith("Distance") ? 2
                : s.StartsWith("X") || s.EndsWith("X") || s.StartsWith("RectItemX") || s == "A" || s.StartsWith("ACenter") || s.StartsWith("PolarItemA") || s.StartsWith("Polar_A") || s.StartsWith("FixSection") ? 0
                : s.StartsWith("Z") || s.EndsWith("Z") || s.StartsWith("RectItemZ") || s == "R" || s.StartsWith("PolarItemR") || s.StartsWith("Polar_R") || s.StartsWith("FixDistance") ? 1 : -1;
            double dPitch = nAxis == 1 ? dZPitch : dXPitch;
            if (nAxis >= 0 && !(dPitch > 0.0)) throw new TimsCalcException(Interpolation_PointArray2dErrorCode.ParameterError);
            var loOut = new List<Point2d>();
            if (nAxis < 0 || lo.Count == 1) foreach (var o in lo) loOut.Add(new Point2d(o));
            else
            {
                double dPath = 0.0, dNext = 0.0;
                for (int i = 0; i + 1 < lo.Count; i++)
                {
                    IRPoint2d a = lo[i], b = lo[i + 1];
                    double dLen = a.Distance(b);
                    // Parameter of the segment: the chosen coordinate, or the path length.
                    double v0 = nAxis == 0 ? a.X : nAxis == 1 ? a.Z : dPath, v1 = nAxis == 0 ? b.X : nAxis == 1 ? b.Z : dPath + dLen;
                    double dLo = Math.Min(v0, v1), dHi = Math.Max(v0, v1);
                    var ln = new List<double>();
                    for (double k = Math.Ceiling(dLo / dPitch - 1e-9); k * dPitch <= dHi + 1e-9 * dPitch; k++) if (nAxis != 2 || k * dPitch >= dNext - 1e-9 * dPitch) ln.Add(k * dPitch);
                    if (v1 < v0) ln.Reverse();
                    foreach (double v in ln)
                    {
                        var p = new Point2d(a);
                        if (v1 != v0) p.Interpolate(b, (v - v0) / (v1 - v0));
                        if (loOut.Count == 0 || !loOut[loOut.Count - 1].IsEqualXZPoint(p)) loOut.Add(p);
                    }
                    dPath += dLen;
                    if (nAxis == 2 && ln.Count > 0) dNext = ln[ln.Count - 1] + dPitch;
                }
                if (loOut.Count == 0) throw new TimsCalcException(Interpolation_PointArray2dErrorCode.CalcError);
            }
            // A polar point (A, R) is handed on in rectangular coordinates about its origin.
            var loXZ = loOut.ConvertAll(o => bPolar ? new Point2d(o.Z * Math.Cos(o.X), o.Z * Math.Sin(o.X)) : o);
            double dDist = 0.0;
            for (int i = 0; i < loOut.Count; i++)
            {
                if (i > 0) dDist += loXZ[i - 1].Distance(loXZ[i]);
                bool bOk = oReceiver.AddData(loXZ[i].X, loXZ[i].Z, bPolar ? loOut[i].X : loOut[i].A, bPolar ? loOut[i].Z : loOut[i].R, dDist);
                if (!bOk) throw new InterpolationCancelException(i + 1);
            }
        }
    }
}
