// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Read-only array of design points.</summary>
    public partial interface IRPFEvalPointArray2d
    {
        /// <summary>Point at an index.</summary>
        IRPFEvalPoint2d this[int nIndex] { get; }
        /// <summary>Number of points.</summary>
        int Length();
    }
}
