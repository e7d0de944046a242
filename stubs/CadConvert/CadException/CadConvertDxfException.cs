// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadException
{
    /// <summary>
    /// A DXF file that cannot be read, with the line where reading stopped.
    /// </summary>
    public partial class CadConvertDxfException : CadConvertException
    {
        /// <summary>
        /// A failure at a line of the file (1-based; 0 when no line applies).
        /// </summary>
        public CadConvertDxfException(E_CadConvertErrorCode eErrorCode, int iLineNo, string sMessage)
            : base(eErrorCode, sMessage, null)
        {
            this.LineNo = iLineNo;
        }

        /// <summary>Line of the file (1-based), 0 when no line applies.</summary>
        public int LineNo { get; private set; }
    }
}
