// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.TimsExceptions
{
    /// <summary>
    /// An error to be shown to the user.
    /// </summary>
    [Serializable]
    public class TimsErrorException : TimsException
    {
        /// <summary>Error sErrorId.</summary>
        public TimsErrorException(string sErrorId)
            : base(sErrorId)
        {
        }

        /// <summary>Error sErrorId with the additional text sAdditionalMessage.</summary>
        public TimsErrorException(string sErrorId, string sAdditionalMessage)
            : base(sErrorId, null, sAdditionalMessage)
        {
        }

        /// <summary>Error sErrorId caused by oInner, with an optional additional text.</summary>
        public TimsErrorException(string sErrorId, Exception oInner, string sAdditionalMessage = null)
            : base(sErrorId, oInner, sAdditionalMessage)
        {
        }
    }
}
