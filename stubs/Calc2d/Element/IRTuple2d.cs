// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only pair of X and Z values.</summary>
    public partial interface IRTuple2d
    {
        /// <summary>X value.</summary>
        double X { get; }
        /// <summary>Z value.</summary>
        double Z { get; }
    }
}
