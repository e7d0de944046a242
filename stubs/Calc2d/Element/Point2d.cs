// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    public partial class Point2d : global::Brasanor.Selrazo.Calc2d.Element.IRPoint2d
    {
    }
}
