// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only difference between two points.</summary>
    public partial interface IRDifference2d
    {
        /// <summary>Start point.</summary>
        IRPoint2d StartPoint { get; }
        /// <summary>End point.</summary>
        IRPoint2d EndPoint { get; }
        /// <summary>X difference (end - start).</summary>
        double X { get; }
        /// <summary>Z difference (end - start).</summary>
        double Z { get; }
    }
}
