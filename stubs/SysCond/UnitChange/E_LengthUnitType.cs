// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Unit in which lengths are shown (several names share a unit).
    /// </summary>
    public enum E_LengthUnitType
    {
        MM = 0,
        Millimeter = 0,
        mm = 0,
        LENGTH_MM_UNIT = 0,
        Inch = 1,
        LENGTH_INCH_UNIT = 1,
        M = 2
    }
}
