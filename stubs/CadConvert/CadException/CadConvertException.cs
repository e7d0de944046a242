// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadException
{
    /// <summary>
    /// A conversion failure with its error code.
    /// </summary>
    public abstract class CadConvertException : System.Exception
    {
        /// <summary>
        /// A failure with a code and a message.
        /// </summary>
        protected CadConvertException(E_CadConvertErrorCode eErrorCode, string sMessage, System.Exception oInner)
            : base(sMessage, oInner)
        {
            this.ErrorCode = eErrorCode;
        }

        /// <summary>Why the conversion failed.</summary>
        public E_CadConvertErrorCode ErrorCode { get; private set; }
    }
}
