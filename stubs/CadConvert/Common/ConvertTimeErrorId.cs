// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert.Common
{
    /// <summary>
    /// Turns a conversion error code into the message id the application reports.
    /// </summary>
    public static class ConvertTimeErrorId
    {
        /// <summary>
        /// The message id of an error code: "CadConvert_" and the code's name.
        /// </summary>
        public static string GetErrorId(E_CadConvertErrorCode eErrorCode)
        {
            return "CadConvert_" + eErrorCode.ToString();
        }
    }
}
