// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Index range of a selection.</summary>
    public partial interface IRangeIndex
    {
        /// <summary>First index.</summary>
        int MinIndex { get; }
        /// <summary>Last index.</summary>
        int MaxIndex { get; }
    }
}
