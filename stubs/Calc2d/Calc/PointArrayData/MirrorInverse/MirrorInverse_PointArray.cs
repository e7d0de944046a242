// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.MirrorInverse
{
    /// <summary>Mirroring of a profile in a coordinate system.</summary>
    public static class MirrorInverse_PointArray
    {
        /// <summary>New array with X reversed in oCoord (mirrored across its Z axis).</summary>
        public static IRPointArray2d CalcReverseX(IRCoord2dInfo oCoord, IRPointArray2d oPoints) { return Mirror(oCoord, oPoints, -1.0, 1.0); }
        /// <summary>New array with Z reversed in oCoord (mirrored across its X axis).</summary>
        public static IRPointArray2d CalcReverseZ(IRCoord2dInfo oCoord, IRPointArray2d oPoints) { return Mirror(oCoord, oPoints, 1.0, -1.0); }

        private static IRPointArray2d Mirror(IRCoord2dInfo oCoord, IRPointArray2d oPoints, double dX, double dZ)
        {
            PointArray2d o = PointArray_PointArray.CalcCreateC1toC2(oCoord, oPoints);
            for (int i = 0; i < o.Length(); i++) o[i] = new Point2d(o[i].X * dX, o[i].Z * dZ);
            return PointArray_PointArray.CalcCreateC2toC1(oCoord, o);
        }
    }
}
