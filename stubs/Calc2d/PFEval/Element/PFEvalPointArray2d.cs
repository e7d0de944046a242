// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    public partial class PFEvalPointArray2d : global::Brasanor.Selrazo.Calc2d.Element.IRPointArray2d, global::Brasanor.Selrazo.Calc2d.PFEval.Element.IRPFEvalPointArray2d
    {
    }
}
