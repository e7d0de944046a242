// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Polar point: angle and radius.</summary>
    public partial class PointAR2d : IRPointAR2d
    {
        /// <summary>Point at dA (radian) and dR.</summary>
        public PointAR2d(double dA, double dR) { A = dA; R = dR; }

        /// <summary>Angle (radian).</summary>
        public double A { get; set; }
        /// <summary>Radius.</summary>
        public double R { get; set; }
    }
}
