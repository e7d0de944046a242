// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Collects points and makes a PointArray2d of them.</summary>
    public partial class PointArray2dMaker
    {
        private readonly List<IRPoint2d> moPoints = new List<IRPoint2d>();

        /// <summary>Number of points collected.</summary>
        public int PointsLength { get { return moPoints.Count; } }
        /// <summary>Adds a point.</summary>
        public void Add(IRPoint2d oPoint) { moPoints.Add(oPoint); }
        /// <summary>Adds the point (dX, dZ).</summary>
        public void Add(double dX, double dZ) { moPoints.Add(new Point2d(dX, dZ)); }
        /// <summary>Adds all points of an array.</summary>
        public void Add(IRPointArray2d oPoints) { Add(oPoints, 0, oPoints.Length() - 1); }
        /// <summary>Adds the points nFrom..nTo (both included) of an array.</summary>
        public void Add(IRPointArray2d oPoints, int nFrom, int nTo) { moPoints.AddRange(PointArray2d.Enumerate(oPoints, nFrom, nTo, 1)); }
        /// <summary>Array of the collected points.</summary>
        public PointArray2d PointsArray() { return new PointArray2d(moPoints); }
    }
}
