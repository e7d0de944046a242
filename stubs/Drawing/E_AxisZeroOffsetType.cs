// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// Where the zero of an axis is placed.
    /// </summary>
    public enum E_AxisZeroOffsetType
    {
        Both,
        Bottom,
        CenterOffset,
        HalfLabelNum,
        Middle,
        No_Offset,
        None,
        ZeroPoint
    }
}
