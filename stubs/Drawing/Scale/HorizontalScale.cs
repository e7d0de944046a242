// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Drawing.Scale
{
    public partial class HorizontalScale
    {
    }
}
