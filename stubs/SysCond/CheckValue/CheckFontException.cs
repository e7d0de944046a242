// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Thrown when a setting value breaks its rules.
    /// </summary>
    [Serializable]
    public class CheckFontException : Exception
    {
        /// <summary>With a message.</summary>
        public CheckFontException(string sMessage = null)
            : base(sMessage)
        {
        }
    }
}
