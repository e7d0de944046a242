// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing.Scale
{
    /// <summary>
    /// Length class of a scale tick.
    /// </summary>
    public enum ScaleSize
    {
        Small,
        Middle
    }
}
