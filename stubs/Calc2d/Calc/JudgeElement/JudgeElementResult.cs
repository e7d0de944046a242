// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.JudgeElement
{
    /// <summary>Kind of element that points form, and whether a circle or an ellipse fits them.</summary>
    public partial class JudgeElementResult
    {
        /// <summary>Result from its parts.</summary>
        public JudgeElementResult(ElementType eType, bool bIsCircle, bool bIsEllipse) { ElementType = eType; IsCircle = bIsCircle; IsEllipse = bIsEllipse; }

        /// <summary>Best fitting kind.</summary>
        public ElementType ElementType { get; private set; }
        /// <summary>A circle fits the points.</summary>
        public bool IsCircle { get; private set; }
        /// <summary>An ellipse fits the points.</summary>
        public bool IsEllipse { get; private set; }
    }
}
