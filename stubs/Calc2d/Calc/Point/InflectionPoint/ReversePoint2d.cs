// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint
{
    /// <summary>View of a point array, in reverse order when asked.</summary>
    public partial class ReversePoint2d : IRPointArray2d
    {
        private readonly IRPointArray2d moPoints;
        private readonly bool mbReverse;

        /// <summary>View of oPoints, reversed when bReverse is true.</summary>
        public ReversePoint2d(IRPointArray2d oPoints, bool bReverse) { moPoints = oPoints; mbReverse = bReverse; }

        /// <summary>Point at an index of the view.</summary>
        public IRPoint2d this[int nIndex] { get { return moPoints[mbReverse ? moPoints.Length() - 1 - nIndex : nIndex]; } }
        /// <summary>Number of points.</summary>
        public int Length() { return moPoints.Length(); }
    }
}
