// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.OptionManage
{
    public enum E_Option_Basic
    {
        CAN_CONTANA,
        ContAna,
        DoubleCenterConstraint,
        IncludeBasic,
        Memory_,
        cbc
    }
}
