// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PeakValley
{
    public enum E_PeakValley
    {
        Peak,
        Peak_Valley,
        Valley,
        Valley_Peak
    }
}
