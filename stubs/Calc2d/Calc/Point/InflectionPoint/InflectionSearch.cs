// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint
{
    /// <summary>Shared part of the inflection point searches: base line, checks and the chord directions along the range.</summary>
    internal static class InflectionSearch
    {
        /// <summary>Least-squares base line of the base points (BaseLineDataUnderFlow/OverFlow).</summary>
        internal static Line2d BaseLine(IRPointArray2d oBase)
        {
            var lo = Calc2d.Calc.Geometry2d.List(oBase);
            Calc2d.Calc.Geometry2d.CheckCount(lo.Count, 2, CalcPointErrorCode_InflectionPoint.BaseLineDataUnderFlow, CalcPointErrorCode_InflectionPoint.BaseLineDataOverFlow);
            return Calc2d.Calc.Geometry2d.FitLine(lo);
        }

        /// <summary>Points of the search range (PointIntervalDataUnderFlow/OverFlow).</summary>
        internal static List<IRPoint2d> Range(IRPointArray2d oPoints)
        {
            var lo = Calc2d.Calc.Geometry2d.List(oPoints);
            Calc2d.Calc.Geometry2d.CheckCount(lo.Count, 2, CalcPointErrorCode_InflectionPoint.PointIntervalDataUnderFlow, CalcPointErrorCode_InflectionPoint.PointIntervalDataOverFlow);
            return lo;
        }

        /// <summary>
        /// For each point i, the angle (0..π/2) between the base line and the chord from i to the first point at least
        /// dPitch further along; ZeroPitch, PitchTooSmall (below a point spacing), PitchTooBig (beyond the range).
        /// </summary>
        internal static List<KeyValuePair<int, double>> ChordAngles(List<IRPoint2d> lo, IRLine2d oBase, double dPitch)
        {
            if (JudgeConstant.IsZero(dPitch) || dPitch < 0.0) throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.ZeroPitch);
            double dStep = double.MaxValue, dTotal = 0.0;
            for (int i = 0; i + 1 < lo.Count; i++) { double d = lo[i].Distance(lo[i + 1]); dTotal += d; if (d > 0.0) dStep = Math.Min(dStep, d); }
            if (dPitch > dTotal) throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.PitchTooBig);
            if (dPitch < dStep) throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.PitchTooSmall);
            var l = new List<KeyValuePair<int, double>>();
            for (int i = 0, j = 0; i < lo.Count; i++)
            {
                j = Math.Max(j, i);
                while (j < lo.Count && lo[i].Distance(lo[j]) < dPitch) j++;
                if (j >= lo.Count) break;
                double a = Math.Abs(Math.IEEERemainder(oBase.Direction.Angle(new Vector2d(lo[i], lo[j])), Math.PI));
                l.Add(new KeyValuePair<int, double>(i, a));
            }
            return l;
        }
    }
}
