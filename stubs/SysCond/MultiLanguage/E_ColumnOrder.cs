// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// Column indexes of the collation result table (used as numbers, hence constants).
    /// </summary>
    public static class E_ColumnOrder
    {
        public const int SymbolName = 0, ValueActual = 1, ValueActualUnit = 2, ValueNominal = 3, ValueNominalUnit = 4,
            ValueDeviation = 5, ValueDeviationUnit = 6, ValueUper = 7, ValueUperUnit = 8, ValueLower = 9, ValueLowerUnit = 10,
            ValueOver = 11, ValueOverUnit = 12, Status = 13;
    }
}
