// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert.CadException
{
    /// <summary>
    /// The conversion was stopped on request.
    /// </summary>
    public partial class CadConvertStopException : System.Exception
    {
        /// <summary>
        /// A stopped conversion.
        /// </summary>
        public CadConvertStopException()
            : base("The CAD conversion was stopped.")
        {
        }
    }
}
