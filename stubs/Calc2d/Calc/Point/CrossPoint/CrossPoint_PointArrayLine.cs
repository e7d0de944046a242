// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint
{
    /// <summary>Crossings of a profile (polyline through the points) with a line.</summary>
    public static class CrossPoint_PointArrayLine
    {
        /// <summary>Side of a line on which a point lies.</summary>
        public enum E_Position
        {
            /// <summary>Left of the line's direction.</summary>
            Left,
            /// <summary>On the line.</summary>
            OnTheLine,
            /// <summary>Right of the line's direction.</summary>
            Right
        }

        /// <summary>Side of the line on which the point lies (within the length tolerance it is on the line).</summary>
        public static E_Position PointPosition(IRPoint2d oPoint, IRLine2d oLine)
        {
            double d = Geometry2d.SignedDistance(oPoint, oLine);
            return JudgeConstant.IsLengthZero(d) ? E_Position.OnTheLine : d > 0.0 ? E_Position.Left : E_Position.Right;
        }

        /// <summary>True when the profile meets the line between a point at eBefore and the next at eNow.</summary>
        public static bool IsPositionCrossLineAndPoint(E_Position eNow, E_Position eBefore)
        {
            return eNow == E_Position.OnTheLine || (eBefore != E_Position.OnTheLine && eNow != eBefore);
        }

        /// <summary>
        /// Crossing points in profile order; crossings closer than dThreshold to the previous one count once.
        /// DataUnderFlow below 2 points, NoCrossPoint when none, DataOverFlow above nMaxCount crossings.
        /// </summary>
        public static List<Point2d> Calc(IRPointArray2d oPoints, IRLine2d oLine, double dThreshold, int nMaxCount)
        {
            var lo = Geometry2d.List(oPoints);
            Geometry2d.CheckCount(lo.Count, 2, CalcPointErrorCode_CrossPoint.DataUnderFlow, CalcPointErrorCode_CrossPoint.DataOverFlow);
            var loResult = new List<Point2d>();
            for (int i = 0; i < lo.Count; i++)
            {
                E_Position eNow = PointPosition(lo[i], oLine);
                Point2d oCross = null;
                if (eNow == E_Position.OnTheLine) oCross = new Point2d(lo[i]);
                else if (i > 0 && IsPositionCrossLineAndPoint(eNow, PointPosition(lo[i - 1], oLine)))
                {
                    double d0 = Geometry2d.SignedDistance(lo[i - 1], oLine), d1 = Geometry2d.SignedDistance(lo[i], oLine);
                    oCross = new Point2d(lo[i - 1]);
                    oCross.Interpolate(lo[i], d0 / (d0 - d1));
                }
                if (oCross != null && (loResult.Count == 0 || loResult[loResult.Count - 1].Distance(oCross) > dThreshold)) loResult.Add(oCross);
            }
            if (loResult.Count == 0) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.NoCrossPoint);
            if (loResult.Count > nMaxCount) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.DataOverFlow);
            return loResult;
        }
    }
}
