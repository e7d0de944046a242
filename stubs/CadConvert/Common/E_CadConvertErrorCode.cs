// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): error codes of the stand-in.
namespace Brasanor.Selrazo.CadConvert.Common
{
    /// <summary>
    /// Why a CAD conversion failed.
    /// </summary>
    public enum E_CadConvertErrorCode
    {
        /// <summary>The file could not be opened, read or written.</summary>
        FileAccess,
        /// <summary>A value of the file is not in the format the file type asks for.</summary>
        Format,
        /// <summary>The file holds no line or arc.</summary>
        NoElement,
        /// <summary>No conversion condition fits an element.</summary>
        NoCondition,
        /// <summary>Fewer than two points to write.</summary>
        NoPoint
    }
}
