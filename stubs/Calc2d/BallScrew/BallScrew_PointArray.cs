// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.Arc.ArcConstRadius;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Ball screw groove calculations.</summary>
    public static class BallScrew_PointArray
    {
        /// <summary>
        /// Least-squares circles of both flanks, and the ball of dSampleRadius inside both (centre dSampleRadius inside each
        /// flank circle; of the two places the one that does not cut the profile nStart..nEnd).
        /// </summary>
        public static BallScrewCircle CalcCircle(IRPointArray2d oProfile, int nStart, int nEnd, IRPointArray2d oLeft, IRPointArray2d oRight, double dSampleRadius)
        {
            return Groove(oProfile, nStart, nEnd, Flank(oLeft, CalcBallScrewErrorCode_BallScrewCircle.NoLeftCircle, null), Flank(oRight, CalcBallScrewErrorCode_BallScrewCircle.NoRightCircle, null), dSampleRadius);
        }

        /// <summary>As CalcCircle with both flanks fitted as arcs of dArcRadius.</summary>
        public static BallScrewCircle CalcCircleWithArc(IRPointArray2d oProfile, int nStart, int nEnd, IRPointArray2d oLeft, IRPointArray2d oRight, double dSampleRadius, double dArcRadius)
        {
            if (!(dSampleRadius < dArcRadius)) throw new TimsCalcException(CalcBallScrewErrorCode_BallScrewCircle.WrongSampleConstRadius);
            return Groove(oProfile, nStart, nEnd, Flank(oLeft, CalcBallScrewErrorCode_BallScrewCircle.NoLeftCircle, dArcRadius), Flank(oRight, CalcBallScrewErrorCode_BallScrewCircle.NoRightCircle, dArcRadius), dSampleRadius);
        }

        /// <summary>System at the middle of the centres of gravity of both flanks, X axis from the left one to the right one.</summary>
        public static Coord2dInfo CalcCoordInclination(IRPointArray2d oLeft, IRPointArray2d oRight)
        {
            Point2d l = Calc.Point.Point.Point_PointArray.Calc(oLeft), r = Calc.Point.Point.Point_PointArray.Calc(oRight);
            if (l.IsEqualXZPoint(r)) throw new TimsCalcException(CalBallScrewErrorCode_BallScrewProfile.NoEffectData);
            return new Coord2dInfo(Calc.Point.MidPoint.MidPoint_PointPoint.Calc(l, r), new Vector2d(l, r));
        }

        /// <summary>
        /// Ball of dSampleRadius resting on the profile in oCoord (falling along -Z): its centre X is searched in steps of
        /// dPrecision between the flanks for the lowest resting height; the highest touching points left and right of it are the contacts.
        /// </summary>
        public static BallScrewProfile CalcProfile(IRPointArray2d oLeft, IRPointArray2d oRight, IRPointArray2d oProfile, IRCoord2dInfo oCoord, double dSampleRadius, double dPrecision)
        {
            if (oProfile.Length() < 3 || !(dSampleRadius > 0.0)) throw new TimsCalcException(CalBallScrewErrorCode_BallScrewProfile.NoEffectData);
            var lo = Calc.Geometry2d.List(PointArray_PointArray.CalcCreateC1toC2(oCoord, oProfile));
            double x0 = PointArray_PointArray.CalcCreateC1toC2(oCoord, Calc.Point.Point.Point_PointArray.Calc(oLeft)).X, x1 = PointArray_PointArray.CalcCreateC1toC2(oCoord, Calc.Point.Point.Point_PointArray.Calc(oRight)).X;
            double dStep = dPrecision > 0.0 ? dPrecision : Math.Abs(x1 - x0) / 1000.0;
            double dBestX = double.NaN, dBestZ = double.MaxValue;
            for (double x = Math.Min(x0, x1); x <= Math.Max(x0, x1) && dStep > 0.0; x += dStep)
            {
                double z = Rest(lo, x, dSampleRadius);
                if (z < dBestZ) { dBestZ = z; dBestX = x; }
            }
            if (double.IsNaN(dBestX) || dBestZ == double.MinValue) throw new TimsCalcException(CalBallScrewErrorCode_BallScrewProfile.NoCalc);
            var c = new Point2d(dBestX, dBestZ);
            Func<IEnumerable<IRPoint2d>, Point2d> oContact = l => l.Any() ? new Point2d(l.OrderBy(p => Math.Abs(p.Distance(c) - dSampleRadius)).First()) : null;
            Point2d oL = oContact(lo.Where(p => p.X < dBestX)), oR = oContact(lo.Where(p => p.X >= dBestX));
            if (oL == null || oR == null) throw new TimsCalcException(CalBallScrewErrorCode_BallScrewProfile.NoCalc);
            return new BallScrewProfile(new Circle2d(PointArray_PointArray.CalcCreateC2toC1(oCoord, c), dSampleRadius), PointArray_PointArray.CalcCreateC2toC1(oCoord, oL), PointArray_PointArray.CalcCreateC2toC1(oCoord, oR));
        }

        /// <summary>Lowest centre height at X = x at which a ball of radius r touches no point from above; MinValue when no point is under it.</summary>
        private static double Rest(List<IRPoint2d> lo, double x, double r)
        {
            double z = double.MinValue;
            foreach (var p in lo) if (Math.Abs(p.X - x) <= r) z = Math.Max(z, p.Z + Math.Sqrt(r * r - (p.X - x) * (p.X - x)));
            return z;
        }

        private static Circle2d Flank(IRPointArray2d oPoints, CalcErrorCode oNone, double? dRadius)
        {
            try { return dRadius.HasValue ? ArcConstRadius_PointArray.Calc(dRadius.Value, oPoints) : Calc.Circle.Circle.Circle_PointArray.Calc(oPoints); }
            catch (TimsCalcException) { throw new TimsCalcException(oNone); }
        }

        private static BallScrewCircle Groove(IRPointArray2d oProfile, int nStart, int nEnd, Circle2d oLeft, Circle2d oRight, double r)
        {
            if (nStart < 0 || nEnd >= oProfile.Length() || nStart >= nEnd) throw new TimsCalcException(CalcBallScrewErrorCode_BallScrewCircle.FailRange);
            if (!(r > 0.0) || r >= oLeft.Radius || r >= oRight.Radius) throw new TimsCalcException(CalcBallScrewErrorCode_BallScrewCircle.WrongSampleRadius);
            if (oLeft.CenterPoint.IsEqualXZPoint(oRight.CenterPoint)) throw new TimsCalcException(CalcBallScrewErrorCode_BallScrewCircle.WrongLeftRightCirclePosition);
            List<Point2d> lc = Calc.Geometry2d.Cross(new Circle2d(oLeft.CenterPoint, oLeft.Radius - r), new Circle2d(oRight.CenterPoint, oRight.Radius - r));
            if (lc == null || lc.Count == 0) throw new TimsCalcException(CalcBallScrewErrorCode_BallScrewCircle.WrongSampleCenter);
            var lo = Calc.Geometry2d.List(PointArray2d.FromToPoint(oProfile, nStart, nEnd));
            Point2d c = lc.OrderBy(o => Math.Abs(lo.Min(p => p.Distance(o)) - r)).First();
            Func<Circle2d, Point2d> oContact = f => { var v = new Vector2d(f.CenterPoint, c); v.Normalize(); return new Point2d(f.CenterPoint.X + f.Radius * v.X, f.CenterPoint.Z + f.Radius * v.Z); };
            return new BallScrewCircle(oLeft, oRight, new Circle2d(c, r), oContact(oLeft), oContact(oRight));
        }
    }
}
