// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC
{
    public partial class DistanceCenter_PointPoint
    {
    }
}
