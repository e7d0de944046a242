// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only coordinate system: origin and X axis direction, given in the base system.</summary>
    public partial interface IRCoord2dInfo
    {
        /// <summary>Origin.</summary>
        IRPoint2d OriginPoint { get; }
        /// <summary>Unit vector of the X axis.</summary>
        IRVector2d Vector { get; }
    }
}
