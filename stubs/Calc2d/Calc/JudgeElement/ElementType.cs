// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.JudgeElement
{
    /// <summary>Kind of element that points form.</summary>
    public enum ElementType
    {
        /// <summary>Not judged.</summary>
        None,
        /// <summary>A single point.</summary>
        Point,
        /// <summary>Points of no simple shape.</summary>
        PointData,
        /// <summary>A line.</summary>
        Line,
        /// <summary>A circle.</summary>
        Circle,
        /// <summary>An ellipse.</summary>
        Ellipse
    }
}
