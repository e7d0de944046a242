// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Line widths; the number is the width in tenths of a pixel (several names share a width).
    /// </summary>
    public enum PenWidth
    {
        U05 = 5,
        Middle = 10,
        Width_Middle = 10,
        _2 = 20,
        Width2 = 20,
        Three = 30,
        Width_Thick = 30,
        U50 = 50
    }
}
