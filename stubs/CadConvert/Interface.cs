// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert
{
    /// <summary>
    /// Entry of the CAD conversion library; ContAna names it in an alias only.
    /// </summary>
    public partial class Interface
    {
    }
}
