// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.OptionManage
{
    public enum E_Option_Measure
    {
        AC_TurnTableUnit__Ver1_03,
        SL,
        THREEDIMENSIONAL_MAP,
        compare_vector_data
    }
}
