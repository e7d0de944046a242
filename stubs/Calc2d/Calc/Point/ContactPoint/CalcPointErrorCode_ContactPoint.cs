// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.Point.ContactPoint
{
    public partial class CalcPointErrorCode_ContactPoint
    {
    }
}
