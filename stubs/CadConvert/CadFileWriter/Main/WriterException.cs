// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.CadConvert.CadException;
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadFileWriter.Main
{
    /// <summary>
    /// The failures of CreateCadFile.
    /// </summary>
    public static class WriterException
    {
        /// <summary>
        /// A DXF file that cannot be written.
        /// </summary>
        public class CreateCadFileDxfException : CadConvertException
        {
            /// <summary>
            /// A failure with a code, a message and its cause (may be null).
            /// </summary>
            public CreateCadFileDxfException(E_CadConvertErrorCode eErrorCode, string sMessage, System.Exception oInner)
                : base(eErrorCode, sMessage, oInner)
            {
            }
        }

        /// <summary>
        /// An IGES file that cannot be written.
        /// </summary>
        public class CreateCadFileIgesException : CadConvertException
        {
            /// <summary>
            /// A failure with a code, a message and its cause (may be null).
            /// </summary>
            public CreateCadFileIgesException(E_CadConvertErrorCode eErrorCode, string sMessage, System.Exception oInner)
                : base(eErrorCode, sMessage, oInner)
            {
            }
        }
    }
}
