// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.MaxMinPoint
{
    /// <summary>Points of a point array with the largest and smallest X, Z or R.</summary>
    public class MaxMinPoint_PointArray
    {
        /// <summary>Not made; static use only.</summary>
        protected MaxMinPoint_PointArray() { }
        /// <summary>[point of largest X, point of smallest X] (first found on ties).</summary>
        public static List<Point2d> CalcWithDirX(IRPointArray2d oPoints) { return MaxMin(oPoints, o => o.X); }
        /// <summary>[point of largest Z, point of smallest Z].</summary>
        public static List<Point2d> CalcWithDirZ(IRPointArray2d oPoints) { return MaxMin(oPoints, o => o.Z); }
        /// <summary>[point farthest from the origin, point nearest to it].</summary>
        public static List<Point2d> CalcWithDirR(IRPointArray2d oPoints) { return MaxMin(oPoints, o => o.R); }

        private static List<Point2d> MaxMin(IRPointArray2d oPoints, Func<IRPoint2d, double> oValue)
        {
            var lo = Geometry2d.List(oPoints);
            Geometry2d.CheckCount(lo.Count, 1, CalcPointErrorCode_MaxMinPoint.DataUnderFlow, CalcPointErrorCode_MaxMinPoint.DataOverFlow);
            IRPoint2d oMax = lo[0], oMin = lo[0];
            foreach (var o in lo)
            {
                if (oValue(o) > oValue(oMax)) oMax = o;
                if (oValue(o) < oValue(oMin)) oMin = o;
            }
            return new List<Point2d> { new Point2d(oMax), new Point2d(oMin) };
        }
    }
}
