// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Area.Area
{
    /// <summary>Shared part of the area calculations.</summary>
    internal static class Area
    {
        /// <summary>Segments before and after nIndex where oSide changes sign (see Area_PointArrayLine.FindCrossPoints).</summary>
        internal static void FindCrossings(int nIndex, IRPointArray2d oPoints, Func<IRPoint2d, double> oSide, ref int n1, ref int n2)
        {
            if (nIndex < 0 || nIndex >= oPoints.Length() || JudgeConstant.IsLengthZero(oSide(oPoints[nIndex]))) throw new TimsCalcException(CalcAreaErrorCode_Area.FailPick);
            double dSide = Math.Sign(oSide(oPoints[nIndex]));
            n1 = -1;
            n2 = -1;
            for (int i = nIndex - 1; i >= 0 && n1 < 0; i--) if (Math.Sign(oSide(oPoints[i])) != dSide) n1 = i;
            for (int i = nIndex + 1; i < oPoints.Length() && n2 < 0; i++) if (Math.Sign(oSide(oPoints[i])) != dSide) n2 = i - 1;
            if (n1 < 0 || n2 < 0) throw new TimsCalcException(CalcAreaErrorCode_Area.NotEnoughCrossPoints);
        }

        /// <summary>
        /// Outline of: crossing on segment n1, profile points n1+1..n2, crossing on segment n2, closed straight
        /// (no circle) or along the circle turning the way oArc.Value gives (+1 counter-clockwise).
        /// </summary>
        internal static List<IRPoint2d> Outline(IRPointArray2d oPoints, int n1, int n2, Func<IRPoint2d, IRPoint2d, Point2d> oCross, KeyValuePair<IRCircle2d, double>? oArc)
        {
            var lo = new List<IRPoint2d> { oCross(oPoints[n1], oPoints[n1 + 1]) };
            for (int i = n1 + 1; i <= n2; i++) lo.Add(oPoints[i]);
            IRPoint2d oEnd = oCross(oPoints[n2], oPoints[n2 + 1]);
            lo.Add(oEnd);
            if (oArc.HasValue)
            {
                IRPoint2d c = oArc.Value.Key.CenterPoint;
                double a0 = Math.Atan2(oEnd.Z - c.Z, oEnd.X - c.X), a1 = Math.Atan2(lo[0].Z - c.Z, lo[0].X - c.X);
                double dSweep = Angle2d.Normalize(oArc.Value.Value * (a1 - a0), 2.0 * Math.PI) * oArc.Value.Value;
                for (int k = 1; k < 4096; k++) lo.Add(new Point2d(c.X + oArc.Value.Key.Radius * Math.Cos(a0 + dSweep * k / 4096), c.Z + oArc.Value.Key.Radius * Math.Sin(a0 + dSweep * k / 4096)));
            }
            return lo;
        }

        /// <summary>|Shoelace area| of an outline.</summary>
        internal static double Enclosed(List<IRPoint2d> lo)
        {
            double dArea = 0.0;
            for (int i = 0; i < lo.Count; i++) { IRPoint2d a = lo[i], b = lo[(i + 1) % lo.Count]; dArea += a.X * b.Z - b.X * a.Z; }
            return Math.Abs(dArea) / 2.0;
        }
    }
}
