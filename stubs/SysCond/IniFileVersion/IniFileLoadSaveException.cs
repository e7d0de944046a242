// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.IniFileVersion
{
    /// <summary>
    /// A settings file is missing or could not be written; callers go on with defaults.
    /// </summary>
    [Serializable]
    public class IniFileLoadSaveException : Exception
    {
        /// <summary>With a message and the cause.</summary>
        public IniFileLoadSaveException(string sMessage, Exception oInner = null)
            : base(sMessage, oInner)
        {
        }
    }
}
