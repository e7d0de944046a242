// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Data range of an axis; ContAna only creates the default (unbounded) range.
    /// </summary>
    public partial class Range
    {
    }
}
