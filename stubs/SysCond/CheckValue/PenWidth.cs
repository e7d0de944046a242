// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    public enum PenWidth
    {
        Middle,
        Three,
        U05,
        U50,
        Width2,
        Width_Middle,
        Width_Thick,
        _2
    }
}
