// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.DisposeTool
{
    public partial class UsingAttribute : System.Attribute
    {
    }
}
