// Stand-in for the maker's Selrazo.Attributes library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Attributes
{
    public partial class StandardSerializableAttribute
    {
    }
}
