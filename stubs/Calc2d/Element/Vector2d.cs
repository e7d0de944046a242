// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Vector in the XZ plane.</summary>
    public partial class Vector2d : Tuple2d, IRVector2d
    {
        #region Constructors
        /// <summary>Zero vector.</summary>
        public Vector2d() { }
        /// <summary>Copy of a vector.</summary>
        public Vector2d(IRTuple2d oVector) { X = oVector.X; Z = oVector.Z; }
        /// <summary>Vector (dX, dZ).</summary>
        public Vector2d(double dX, double dZ) { X = dX; Z = dZ; }
        /// <summary>Vector from oFrom to oTo.</summary>
        public Vector2d(IRPoint2d oFrom, IRPoint2d oTo) { X = oTo.X - oFrom.X; Z = oTo.Z - oFrom.Z; }
        #endregion

        #region Methods
        /// <summary>Copies the components of a vector.</summary>
        public void Set(IRTuple2d oVector) { X = oVector.X; Z = oVector.Z; }
        /// <summary>Adds a vector to this one.</summary>
        public void Add(IRTuple2d oVector) { X += oVector.X; Z += oVector.Z; }
        /// <summary>Multiplies this vector by dScale.</summary>
        public void Scale(double dScale) { X *= dScale; Z *= dScale; }
        /// <summary>Reverses this vector.</summary>
        public void Negate() { X = -X; Z = -Z; }
        /// <summary>Makes this vector a unit vector (a zero vector stays zero).</summary>
        public void Normalize() { double d = Length(); if (d > 0.0) { X /= d; Z /= d; } }
        /// <summary>Length.</summary>
        public double Length() { return Math.Sqrt(X * X + Z * Z); }
        /// <summary>New vector turned by +90 degrees.</summary>
        public Vector2d Plus90() { return new Vector2d(-Z, X); }
        /// <summary>Angle from the X axis (radian, -π..π).</summary>
        public double Angle() { return Math.Atan2(Z, X); }
        /// <summary>Signed angle from this vector to oVector (radian, -π..π).</summary>
        public double Angle(IRVector2d oVector) { return Math.Atan2(X * oVector.Z - Z * oVector.X, X * oVector.X + Z * oVector.Z); }
        /// <summary>Angle from the X axis (radian, 0..2π).</summary>
        public double AngleNormal360() { return Angle2d.Normalize(Angle(), 2.0 * Math.PI); }
        /// <summary>Scalar (dot) product.</summary>
        public double ScalarProduct(IRTuple2d oVector) { return X * oVector.X + Z * oVector.Z; }
        double IRVector2d.ScalarProduct(IRVector2d oVector) { return ScalarProduct(oVector); }
        /// <summary>"(X, Z)".</summary>
        public override string ToString() { return "(" + X + ", " + Z + ")"; }
        #endregion
    }
}
