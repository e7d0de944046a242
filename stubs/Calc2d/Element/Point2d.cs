// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Point in the XZ plane.</summary>
    public partial class Point2d : Tuple2d, IRPoint2d
    {
        #region Constructors
        /// <summary>Origin.</summary>
        public Point2d() { }
        /// <summary>Copy of a point.</summary>
        public Point2d(IRTuple2d oPoint) { X = oPoint.X; Z = oPoint.Z; }
        /// <summary>Point (dX, dZ).</summary>
        public Point2d(double dX, double dZ) { X = dX; Z = dZ; }
        /// <summary>Point (dValues[0], dValues[1]).</summary>
        public Point2d(double[] dValues) : this(dValues[0], dValues[1]) { }
        #endregion

        #region Properties
        /// <summary>Distance from the origin.</summary>
        public double R { get { return Math.Sqrt(X * X + Z * Z); } }
        /// <summary>Polar angle from the X axis (radian, -π..π).</summary>
        public double A { get { return Math.Atan2(Z, X); } }
        #endregion

        #region Methods
        /// <summary>Copies the coordinates of a point.</summary>
        public void Set(IRTuple2d oPoint) { X = oPoint.X; Z = oPoint.Z; }
        /// <summary>Distance to another point.</summary>
        public double Distance(IRPoint2d oPoint) { return Math.Sqrt(DistanceSquared(oPoint)); }
        /// <summary>Squared distance to another point.</summary>
        public double DistanceSquared(IRPoint2d oPoint) { double dX = X - oPoint.X, dZ = Z - oPoint.Z; return dX * dX + dZ * dZ; }
        /// <summary>True when both coordinates differ by no more than dEpsilon.</summary>
        public bool EpsilonEquals(IRPoint2d oPoint, double dEpsilon) { return Math.Abs(X - oPoint.X) <= dEpsilon && Math.Abs(Z - oPoint.Z) <= dEpsilon; }
        /// <summary>True when both coordinates are equal within the length tolerance.</summary>
        public bool IsEqualXZPoint(IRPoint2d oPoint) { return EpsilonEquals(oPoint, JudgeConstant.LengthEpsilon); }
        /// <summary>Moves this point to the fraction dRatio of the way towards oPoint.</summary>
        public void Interpolate(IRPoint2d oPoint, double dRatio) { X += (oPoint.X - X) * dRatio; Z += (oPoint.Z - Z) * dRatio; }
        /// <summary>Equal coordinates.</summary>
        public override bool Equals(object obj) { var o = obj as IRPoint2d; return o != null && o.X == X && o.Z == Z; }
        /// <summary>Hash of the coordinates.</summary>
        public override int GetHashCode() { return X.GetHashCode() ^ (Z.GetHashCode() * 31); }
        /// <summary>"(X, Z)".</summary>
        public override string ToString() { return "(" + X + ", " + Z + ")"; }
        #endregion
    }
}
