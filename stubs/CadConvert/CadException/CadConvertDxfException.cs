// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert.CadException
{
    public partial class CadConvertDxfException : System.Exception
    {
    }
}
