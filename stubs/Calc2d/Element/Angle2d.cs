// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Angle in radian, counted from the X axis towards the Z axis.</summary>
    public partial class Angle2d : IRAngle2d
    {
        #region Constructors
        /// <summary>Zero angle.</summary>
        public Angle2d() { }
        /// <summary>Angle dAngle (radian).</summary>
        public Angle2d(double dAngle) { Angle = dAngle; }
        /// <summary>Copy of an angle.</summary>
        public Angle2d(IRAngle2d oAngle) { Angle = oAngle.Angle; }
        #endregion

        /// <summary>Angle (radian).</summary>
        public double Angle { get; set; }

        #region Methods
        /// <summary>Unit vector of the angle.</summary>
        public Vector2d DirectionCosine() { return new Vector2d(Math.Cos(Angle), Math.Sin(Angle)); }
        /// <summary>Complementary angle π/2 - angle.</summary>
        public double ComplAngle() { return Math.PI / 2.0 - Angle; }
        /// <summary>Supplementary angle π - angle.</summary>
        public double SupplAngle() { return Math.PI - Angle; }
        /// <summary>Brings the angle into 0..2π.</summary>
        public void Normal360() { Angle = Normalize(Angle, 2.0 * Math.PI); }
        /// <summary>Brings the angle into 0..π (a direction and its reverse give the same value).</summary>
        public void Normal180() { Angle = Normalize(Angle, Math.PI); }
        /// <summary>Value brought into 0..dPeriod; values within the tolerance of dPeriod become 0.</summary>
        public static double Normalize(double dAngle, double dPeriod)
        {
            double d = dAngle % dPeriod;
            if (d < 0.0) d += dPeriod;
            return JudgeConstant.IsAngleEqual(d, dPeriod) ? 0.0 : d;
        }
        /// <summary>Angle halfway from dStart counter-clockwise to dEnd.</summary>
        public static double Bisector(double dStart, double dEnd) { return dStart + Normalize(dEnd - dStart, 2.0 * Math.PI) / 2.0; }
        /// <summary>Angle halfway between this direction and that of oAngle, along the shorter arc.</summary>
        public Angle2d Bisector(IRAngle2d oAngle) { return new Angle2d(Angle + Math.IEEERemainder(oAngle.Angle - Angle, 2.0 * Math.PI) / 2.0); }
        /// <summary>True when oAngle lies on the arc from oStart counter-clockwise to oEnd.</summary>
        public static bool IsInner(IRAngle2d oAngle, IRAngle2d oStart, IRAngle2d oEnd)
        {
            double dSpan = Normalize(oEnd.Angle - oStart.Angle, 2.0 * Math.PI);
            double dPos = Normalize(oAngle.Angle - oStart.Angle, 2.0 * Math.PI);
            return dSpan == 0.0 || JudgeConstant.IsLessEqual(dPos, dSpan);
        }
        #endregion
    }
}
