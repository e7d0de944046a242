// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.TimsExceptions
{
    /// <summary>
    /// An error that ends a job without a message.
    /// </summary>
    [Serializable]
    public class TimsNoMessageException : TimsException
    {
        /// <summary>Error sErrorId (logged, not shown).</summary>
        public TimsNoMessageException(string sErrorId = null)
            : base(sErrorId)
        {
        }

        /// <summary>Shows nothing.</summary>
        public override void ShowMessage()
        {
        }
    }
}
