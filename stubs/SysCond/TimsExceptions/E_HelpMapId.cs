// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.TimsExceptions
{
    public enum E_HelpMapId
    {
        AbsOperation,
        OriginPointSettings,
        StatOperation
    }
}
