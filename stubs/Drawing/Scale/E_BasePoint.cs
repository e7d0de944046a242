// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing.Scale
{
    /// <summary>
    /// Anchor of a text on a scale strip (LC: left, vertically centred).
    /// </summary>
    public enum E_BasePoint
    {
        LC
    }
}
