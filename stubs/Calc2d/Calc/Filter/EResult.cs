// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.Filter
{
    public enum EResult
    {
        CommandResultOK,
        EM_CONTANA_FILTER_DATA1_TO_DATA2,
        EM_TENDANA_CALC_LSFILTER_ERROR
    }
}
