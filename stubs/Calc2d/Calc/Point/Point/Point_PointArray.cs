// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.Point
{
    /// <summary>Mean point of a point array.</summary>
    public static class Point_PointArray
    {
        /// <summary>Average of the points; DataUnderFlow when empty.</summary>
        public static Point2d Calc(IRPointArray2d oPoints)
        {
            var lo = Geometry2d.List(oPoints);
            Geometry2d.CheckCount(lo.Count, 1, CalcPointErrorCode_Point.DataUnderFlow, CalcPointErrorCode_Point.DataOverFlow);
            double x = 0, z = 0;
            foreach (var o in lo) { x += o.X; z += o.Z; }
            return new Point2d(x / lo.Count, z / lo.Count);
        }
    }
}
