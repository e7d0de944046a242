// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData
{
    /// <summary>Conversion of points between a base system (C1) and a coordinate system given in it (C2).</summary>
    public static class PointArray_PointArray
    {
        /// <summary>New point: oPoint given in C1, seen in oCoord.</summary>
        public static Point2d CalcCreateC1toC2(IRCoord2dInfo oCoord, IRPoint2d oPoint) { return Geometry2d.ToC2(oCoord, oPoint); }
        /// <summary>New point: oPoint given in oCoord, seen in C1.</summary>
        public static Point2d CalcCreateC2toC1(IRCoord2dInfo oCoord, IRPoint2d oPoint) { return Geometry2d.ToC1(oCoord, oPoint); }
        /// <summary>New array: the points converted C1 → C2.</summary>
        public static PointArray2d CalcCreateC1toC2(IRCoord2dInfo oCoord, IRPointArray2d oPoints) { return Convert(oPoints, o => Geometry2d.ToC2(oCoord, o)); }
        /// <summary>New array: the points converted C2 → C1.</summary>
        public static PointArray2d CalcCreateC2toC1(IRCoord2dInfo oCoord, IRPointArray2d oPoints) { return Convert(oPoints, o => Geometry2d.ToC1(oCoord, o)); }
        /// <summary>Converts the point C1 → C2 in place.</summary>
        public static void CalcConvertC1toC2(IRCoord2dInfo oCoord, Point2d oPoint) { oPoint.Set(Geometry2d.ToC2(oCoord, oPoint)); }
        /// <summary>Converts the point C2 → C1 in place.</summary>
        public static void CalcConvertC2toC1(IRCoord2dInfo oCoord, Point2d oPoint) { oPoint.Set(Geometry2d.ToC1(oCoord, oPoint)); }
        /// <summary>Converts the points C1 → C2 in place.</summary>
        public static void CalcConvertC1toC2(IRCoord2dInfo oCoord, PointArray2d oPoints) { for (int i = 0; i < oPoints.Length(); i++) CalcConvertC1toC2(oCoord, oPoints.Point(i)); }
        /// <summary>Converts the points C2 → C1 in place.</summary>
        public static void CalcConvertC2toC1(IRCoord2dInfo oCoord, PointArray2d oPoints) { for (int i = 0; i < oPoints.Length(); i++) CalcConvertC2toC1(oCoord, oPoints.Point(i)); }
        /// <summary>New array: the points multiplied by dScale.</summary>
        public static PointArray2d CalcScale(IRPointArray2d oPoints, double dScale) { return Convert(oPoints, o => new Point2d(o.X * dScale, o.Z * dScale)); }

        private static PointArray2d Convert(IRPointArray2d oPoints, System.Func<IRPoint2d, Point2d> oConvert)
        {
            var o = new PointArray2d(oPoints.Length());
            for (int i = 0; i < oPoints.Length(); i++) o[i] = oPoints[i] == null ? null : oConvert(oPoints[i]);
            return o;
        }
    }
}
