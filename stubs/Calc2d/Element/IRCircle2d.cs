// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only circle.</summary>
    public partial interface IRCircle2d
    {
        /// <summary>Centre.</summary>
        IRPoint2d CenterPoint { get; }
        /// <summary>Radius.</summary>
        double Radius { get; }
    }
}
