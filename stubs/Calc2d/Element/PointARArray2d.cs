// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Polar points around an origin.</summary>
    public partial class PointARArray2d
    {
        private readonly PointAR2d[] moPoints;

        /// <summary>nLength empty points around oOrigin.</summary>
        public PointARArray2d(IRPoint2d oOrigin, int nLength) { OriginPoint = new Point2d(oOrigin); moPoints = new PointAR2d[nLength]; }
        /// <summary>oPoints seen from oOrigin as polar points (angle -π..π).</summary>
        public PointARArray2d(IRPoint2d oOrigin, IRPointArray2d oPoints) : this(oOrigin, oPoints.Length())
        {
            for (int i = 0; i < moPoints.Length; i++)
            {
                var o = new Point2d(oPoints[i].X - oOrigin.X, oPoints[i].Z - oOrigin.Z);
                moPoints[i] = new PointAR2d(o.A, o.R);
            }
        }

        /// <summary>Origin of the polar system.</summary>
        public IRPoint2d OriginPoint { get; private set; }
        /// <summary>Point at an index.</summary>
        public PointAR2d this[int nIndex] { get { return moPoints[nIndex]; } set { moPoints[nIndex] = value; } }
        /// <summary>Number of points.</summary>
        public int Length() { return moPoints.Length; }
        /// <summary>Point at an index.</summary>
        public IRPointAR2d Point(int nIndex) { return moPoints[nIndex]; }
    }
}
