// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Stylus tip radius valid around a contact direction.</summary>
    public partial class NeedleData
    {
        /// <summary>Radius dRadius for contact direction dAngle (radian).</summary>
        public NeedleData(double dAngle, double dRadius) { Angle = dAngle; Radius = dRadius; }

        /// <summary>Contact direction (radian).</summary>
        public double Angle { get; private set; }
        /// <summary>Tip radius.</summary>
        public double Radius { get; private set; }
    }
}
