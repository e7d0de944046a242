// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only angle (radian).</summary>
    public partial interface IRAngle2d
    {
        /// <summary>Angle in radian.</summary>
        double Angle { get; }
        /// <summary>Unit vector of the angle.</summary>
        Vector2d DirectionCosine();
        /// <summary>Complementary angle π/2 - angle.</summary>
        double ComplAngle();
        /// <summary>Supplementary angle π - angle.</summary>
        double SupplAngle();
    }
}
