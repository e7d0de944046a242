// Stand-in for the maker's CalcSurf surface-calculation library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CalcSurf.CommonCalc.Filter
{
    public enum E_Filter
    {
        Robust,
        Spline
    }
}
