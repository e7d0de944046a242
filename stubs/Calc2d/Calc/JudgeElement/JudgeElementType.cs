// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Ellipse.Ellipse;

namespace Brasanor.Selrazo.Calc2d.Calc.JudgeElement
{
    /// <summary>Judges which element points form.</summary>
    public static class JudgeElementType
    {
        /// <summary>Share of the points' extent that the RMS residual of a fit may reach.</summary>
        private const double Tolerance = 0.01;

        /// <summary>One point: Point; else the first of line, circle, ellipse whose fit leaves an RMS residual within 1 % of the extent; else PointData.</summary>
        public static JudgeElementResult JudgeElement(IRPointArray2d oPoints)
        {
            var lo = Geometry2d.List(oPoints);
            if (lo.Count == 0) return new JudgeElementResult(ElementType.None, false, false);
            if (lo.Count == 1 || lo.All(o => o.IsEqualXZPoint(lo[0]))) return new JudgeElementResult(ElementType.Point, false, false);
            double dExtent = Math.Max(lo.Max(o => o.X) - lo.Min(o => o.X), lo.Max(o => o.Z) - lo.Min(o => o.Z)) * Tolerance;
            Line2d oLine = Geometry2d.FitLine(lo);
            bool bLine = Rms(lo.Select(o => Geometry2d.SignedDistance(o, oLine))) <= dExtent;
            Circle2d oCircle = lo.Count < 3 ? null : Geometry2d.FitCircle(lo);
            bool bCircle = !bLine && oCircle != null && Rms(lo.Select(o => o.Distance(oCircle.CenterPoint) - oCircle.Radius)) <= dExtent;
            Ellipse2d oEllipse = lo.Count < 5 || bLine ? null : Ellipse_PointArray.Fit(lo);
            bool bEllipse = oEllipse != null && Rms(lo.Select(o => Ellipse_PointArray.Residual(oEllipse, o))) <= dExtent;
            return new JudgeElementResult(bLine ? ElementType.Line : bCircle ? ElementType.Circle : bEllipse ? ElementType.Ellipse : ElementType.PointData, bCircle, bEllipse);
        }

        private static double Rms(System.Collections.Generic.IEnumerable<double> ld) { return Math.Sqrt(ld.Average(d => d * d)); }
    }
}
