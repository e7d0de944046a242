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
        /// <summary>Error sErrorId caused by oInner, with an optional additional text (e.g. the file name).</summary>
        public TimsOpenException(string sErrorId, Exception oInner = null, string sAdditionalMessage = null)
            : base(sErrorId, oInner, sAdditionalMessage)
        {
        }
    }
}
