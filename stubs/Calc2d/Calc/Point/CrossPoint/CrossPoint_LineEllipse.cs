// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint
{
    /// <summary>Crossings of a line and an ellipse.</summary>
    public static class CrossPoint_LineEllipse
    {
        /// <summary>One (touching) or two crossing points along the line's direction; NoCrossPoint when they miss.</summary>
        public static List<Point2d> Calc(IRLine2d oLine, IREllipse2d oEllipse)
        {
            // In the ellipse's own axes the ellipse is a unit circle after scaling by its semi-axes.
            var oAxes = new Coord2dInfo(oEllipse.CenterPoint, oEllipse.Angle.DirectionCosine());
            Point2d p = Geometry2d.ToC2(oAxes, oLine.BasePoint);
            var q = Geometry2d.ToC2(new Coord2dInfo(new Point2d(), oAxes.Vector), oLine.Direction);
            double px = p.X / oEllipse.Long, pz = p.Z / oEllipse.Short, qx = q.X / oEllipse.Long, qz = q.Z / oEllipse.Short;
            double a = qx * qx + qz * qz, b = 2.0 * (px * qx + pz * qz), c = px * px + pz * pz - 1.0, dDisc = b * b - 4.0 * a * c;
            var lo = new List<Point2d>();
            if (JudgeConstant.IsZero(dDisc / (a * a))) dDisc = 0.0;
            if (dDisc < 0.0) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.NoCrossPoint);
            foreach (double t in dDisc == 0.0 ? new[] { -b / (2.0 * a) } : new[] { (-b - Math.Sqrt(dDisc)) / (2.0 * a), (-b + Math.Sqrt(dDisc)) / (2.0 * a) })
            {
                lo.Add(new Point2d(oLine.BasePoint.X + t * oLine.Direction.X, oLine.BasePoint.Z + t * oLine.Direction.Z));
            }
            return lo;
        }
    }
}
