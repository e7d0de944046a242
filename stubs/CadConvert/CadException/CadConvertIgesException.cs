// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.CadConvert.Common;

namespace Brasanor.Selrazo.CadConvert.CadException
{
    /// <summary>
    /// An IGES file that cannot be read, with the section and sequence number where reading stopped.
    /// </summary>
    public partial class CadConvertIgesException : CadConvertException
    {
        /// <summary>
        /// A failure at a record of a section (sequence number 0 when no record applies).
        /// </summary>
        public CadConvertIgesException(E_CadConvertErrorCode eErrorCode, string sSectionName, int iSectionNo, string sMessage)
            : base(eErrorCode, sMessage, null)
        {
            this.SectionName = sSectionName ?? string.Empty;
            this.SectionNo = iSectionNo;
        }

        /// <summary>Name of the section (Start, Global, Directory, Parameter, Terminate).</summary>
        public string SectionName { get; private set; }

        /// <summary>Sequence number of the record in its section, 0 when no record applies.</summary>
        public int SectionNo { get; private set; }
    }
}
