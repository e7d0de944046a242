// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    public enum E_ColumnOrder
    {
        Status,
        SymbolName,
        ValueActual,
        ValueActualUnit,
        ValueDeviation,
        ValueDeviationUnit,
        ValueLower,
        ValueLowerUnit,
        ValueNominal,
        ValueNominalUnit,
        ValueOver,
        ValueOverUnit,
        ValueUper,
        ValueUperUnit
    }
}
