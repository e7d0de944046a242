// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only polar point.</summary>
    public partial interface IRPointAR2d
    {
        /// <summary>Angle (radian).</summary>
        double A { get; }
        /// <summary>Radius.</summary>
        double R { get; }
    }
}
