// Stand-in for the maker's MultiLanguage library (not in this tree): only what ContAna calls.
namespace Brasanor.MultiLanguage
{
    public partial class ResManager
    {
    }
}
