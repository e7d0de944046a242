// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Vector
{
    /// <summary>Conversion of vectors between a base system (C1) and a coordinate system given in it (C2).</summary>
    public static class Vector_Vector
    {
        /// <summary>New vector: oVector given in C1, seen in oCoord (turned only).</summary>
        public static Vector2d CalcCreateC1toC2(IRCoord2dInfo oCoord, IRTuple2d oVector) { return new Vector2d(Geometry2d.ToC2(new Coord2dInfo(new Point2d(), oCoord.Vector), oVector)); }
        /// <summary>New vector: oVector given in oCoord, seen in C1 (turned only).</summary>
        public static Vector2d CalcCreateC2toC1(IRCoord2dInfo oCoord, IRTuple2d oVector) { return new Vector2d(Geometry2d.ToC1(new Coord2dInfo(new Point2d(), oCoord.Vector), oVector)); }
    }
}
