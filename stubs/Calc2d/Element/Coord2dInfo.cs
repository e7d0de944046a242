// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Coordinate system given in the base system: origin and unit X axis vector.</summary>
    public partial class Coord2dInfo : IRCoord2dInfo
    {
        /// <summary>Same as the base system.</summary>
        public Coord2dInfo() : this(new Point2d(), new Vector2d(1.0, 0.0)) { }
        /// <summary>System at oOrigin with X axis oVector (normalised).</summary>
        public Coord2dInfo(IRPoint2d oOrigin, IRTuple2d oVector)
        {
            RWOriginPoint = new Point2d(oOrigin);
            RWVector = new Vector2d(oVector);
            RWVector.Normalize();
        }

        /// <summary>Origin, writable.</summary>
        public Point2d RWOriginPoint { get; set; }
        /// <summary>X axis vector, writable.</summary>
        public Vector2d RWVector { get; set; }
        /// <summary>Origin.</summary>
        public IRPoint2d OriginPoint { get { return RWOriginPoint; } }
        /// <summary>X axis vector.</summary>
        public IRVector2d Vector { get { return RWVector; } }
    }
}
