// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData
{
    /// <summary>Conversion of a point from a base system (C1) into a coordinate system given in it.</summary>
    public static class PointArray
    {
        /// <summary>New point: oPoint given in C1, seen in oCoord.</summary>
        public static Point2d CalcCreateC1toC2(IRCoord2dInfo oCoord, IRPoint2d oPoint) { return PointArray_PointArray.CalcCreateC1toC2(oCoord, oPoint); }
    }
}
