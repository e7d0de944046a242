// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.SysCond.IO.DelimiterFile
{
    /// <summary>
    /// Writing a delimited file failed.
    /// </summary>
    [Serializable]
    public class CncBatchSaveException : TimsException
    {
        /// <summary>Error sErrorId caused by oInner.</summary>
        public CncBatchSaveException(string sErrorId, Exception oInner)
            : base(sErrorId, oInner)
        {
        }
    }
}
