// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.StylusRadius
{
    /// <summary>Stylus radius correction of a traced profile.</summary>
    public static class StylusRadius_PointArray
    {
        /// <summary>
        /// Each point moved by the stylus radius against the profile normal (the normal of the regression line over
        /// dWidth around it) on the stylus side (up: +Z). The radius is taken from the list by the normal's slope:
        /// the first entry for -90°, the last for +90°.
        /// </summary>
        public static PointArray2d Calc(IRPointArray2d oPoints, List<double> dRadii, double dWidth, double dPitch, bool bIsUp)
        {
            int nHalf = Math.Max(1, (int)(dWidth / dPitch / 2));
            var o = new PointArray2d(oPoints.Length());
            var lo = Calc2d.Calc.Geometry2d.List(oPoints);
            for (int i = 0; i < lo.Count; i++)
            {
                var loWin = lo.GetRange(Math.Max(0, i - nHalf), Math.Min(lo.Count, i + nHalf + 1) - Math.Max(0, i - nHalf));
                Vector2d n = loWin.Count < 2 || loWin[0].IsEqualXZPoint(loWin[loWin.Count - 1]) ? new Vector2d(0.0, 1.0) : Calc2d.Calc.Geometry2d.FitLine(loWin).Direction.Plus90();
                if ((n.Z < 0.0) == bIsUp) n.Negate();
                double dSlope = Math.Atan2(n.X, Math.Abs(n.Z));
                int nIndex = dRadii.Count == 0 ? -1 : Math.Max(0, Math.Min(dRadii.Count - 1, (int)Math.Round((dSlope + Math.PI / 2.0) / Math.PI * (dRadii.Count - 1))));
                double r = nIndex < 0 ? 0.0 : dRadii[nIndex];
                o[i] = new Point2d(lo[i].X - r * n.X, lo[i].Z - r * n.Z);
            }
            return o;
        }

        /// <summary>Same correction for the small contour detector; bStylusDirection true means the stylus faces up.</summary>
        public static PointArray2d Calc_MiniCont(IRPointArray2d oPoints, List<double> dRadii, double dWidth, double dPitch, bool bStylusDirection) { return Calc(oPoints, dRadii, dWidth, dPitch, bStylusDirection); }
    }
}
