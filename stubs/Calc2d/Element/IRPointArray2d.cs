// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only array of points.</summary>
    public partial interface IRPointArray2d
    {
        /// <summary>Point at an index.</summary>
        IRPoint2d this[int nIndex] { get; }
        /// <summary>Number of points.</summary>
        int Length();
    }
}
