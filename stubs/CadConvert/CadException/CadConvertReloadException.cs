// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert.CadException
{
    /// <summary>
    /// The elements do not join end to end; reading again with joining in file order may succeed.
    /// </summary>
    public partial class CadConvertReloadException : System.Exception
    {
        /// <summary>
        /// A request to read again in file order.
        /// </summary>
        public CadConvertReloadException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
