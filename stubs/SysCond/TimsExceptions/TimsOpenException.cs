// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.TimsExceptions
{
    /// <summary>
    /// A file could not be opened.
    /// </summary>
    [Serializable]
    public class TimsOpenException : TimsException
    {
        /// <summary>Opening failed with oInner; sMessage names the file and the cause.</summary>
        public TimsOpenException(string sMessage, Exception oInner)
            : base(null, oInner, sMessage)
        {
        }
    }
}
