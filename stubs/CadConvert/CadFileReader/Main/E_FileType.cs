// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert.CadFileReader.Main
{
    /// <summary>
    /// CAD file formats the reader takes.
    /// </summary>
    public enum E_FileType
    {
        DXF,
        IGES
    }
}
