// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna
{
    /// <summary>
    /// Range in which angles are shown.
    /// </summary>
    public enum E_AngleRange
    {
        Range180,
        Range360
    }
}
