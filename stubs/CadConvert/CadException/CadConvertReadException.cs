// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadException
{
    /// <summary>
    /// The file cannot be read.
    /// </summary>
    public partial class CadConvertReadException : CadConvertException
    {
        /// <summary>
        /// A failure with a code, a message and its cause (may be null).
        /// </summary>
        public CadConvertReadException(E_CadConvertErrorCode eErrorCode, string sMessage, System.Exception oInner)
            : base(eErrorCode, sMessage, oInner)
        {
        }
    }
}
