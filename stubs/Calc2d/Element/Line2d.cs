// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Infinite line through a base point along a unit direction.</summary>
    public partial class Line2d : IRLine2d
    {
        private readonly Point2d moBasePoint;
        private readonly Vector2d moDirection;

        #region Constructors
        /// <summary>The X axis.</summary>
        public Line2d() : this(new Point2d(), new Vector2d(1.0, 0.0)) { }
        /// <summary>Line through oBasePoint along oDirection (normalised).</summary>
        public Line2d(IRPoint2d oBasePoint, IRVector2d oDirection)
        {
            moBasePoint = new Point2d(oBasePoint);
            moDirection = new Vector2d(oDirection);
            moDirection.Normalize();
        }
        /// <summary>Line through oBasePoint at the angle oAngle.</summary>
        public Line2d(IRPoint2d oBasePoint, IRAngle2d oAngle) : this(oBasePoint, oAngle.DirectionCosine()) { }
        #endregion

        #region Properties
        /// <summary>Point on the line (a copy).</summary>
        public Point2d BasePoint { get { return new Point2d(moBasePoint); } }
        /// <summary>Unit direction (a copy).</summary>
        public Vector2d Direction { get { return new Vector2d(moDirection); } }
        /// <summary>Angle of the direction (a new object).</summary>
        public Angle2d Angle { get { return new Angle2d(moDirection.Angle()); } }
        IRPoint2d IRLine2d.BasePoint { get { return BasePoint; } }
        IRVector2d IRLine2d.Direction { get { return Direction; } }
        IRAngle2d IRLine2d.Angle { get { return Angle; } }
        #endregion

        #region Methods
        /// <summary>Crossing with the X axis (Z = 0); null when the line is parallel to it.</summary>
        public Point2d CalcXAxisCrossPoint()
        {
            if (JudgeConstant.IsZero(moDirection.Z)) return null;
            return new Point2d(moBasePoint.X - moBasePoint.Z * moDirection.X / moDirection.Z, 0.0);
        }
        /// <summary>Crossing with the Z axis (X = 0); null when the line is parallel to it.</summary>
        public Point2d CalcZAxisCrossPoint()
        {
            if (JudgeConstant.IsZero(moDirection.X)) return null;
            return new Point2d(0.0, moBasePoint.Z - moBasePoint.X * moDirection.Z / moDirection.X);
        }
        #endregion
    }
}
