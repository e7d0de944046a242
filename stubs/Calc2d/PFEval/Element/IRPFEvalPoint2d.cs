// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Read-only design point with its evaluation (normal) direction.</summary>
    public partial interface IRPFEvalPoint2d : IRPoint2d
    {
        /// <summary>Unit evaluation direction.</summary>
        IRVector2d EvalDirection { get; }
    }
}
