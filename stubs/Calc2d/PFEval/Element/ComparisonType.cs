// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    public enum ComparisonType
    {
        AngDistance6,
        None,
        Normal,
        Segment,
        Vector,
        XAxis,
        ZAxis
    }
}
