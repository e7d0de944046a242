// Stand-in for the maker's Tims.Library message-box library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Library.CustMsgBox
{
    /// <summary>
    /// Window properties.
    /// </summary>
    public static class DispProperties
    {
        /// <summary>Window class styles (Win32 CS_*).</summary>
        public enum CpClsStyle
        {
            /// <summary>No close command in the system menu.</summary>
            NOCLOSE = 0x200
        }
    }
}
