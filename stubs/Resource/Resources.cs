// Stand-in for the maker's Tims.Resource library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Resource
{
    public partial class Resources
    {
    }
}
