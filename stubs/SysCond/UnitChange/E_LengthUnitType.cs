// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    public enum E_LengthUnitType
    {
        Inch,
        LENGTH_INCH_UNIT,
        LENGTH_MM_UNIT,
        M,
        MM,
        Millimeter,
        mm
    }
}
