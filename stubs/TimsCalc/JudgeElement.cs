// Stand-in for the maker's Tims.Calc library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Calc
{
    public partial class JudgeElement
    {
    }
}
