// Stand-in for the maker's Tims.Attributes library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Attributes
{
    public partial class EnumResKeyAttribute : System.Attribute
    {
    }
}
