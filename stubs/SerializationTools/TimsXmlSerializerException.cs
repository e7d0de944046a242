// Stand-in for the maker's SerializationTools library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SerializationTools
{
    /// <summary>
    /// XML writing or reading failed.
    /// </summary>
    [Serializable]
    public class TimsXmlSerializerException : Exception
    {
        /// <summary>With a message and the cause.</summary>
        public TimsXmlSerializerException(string sMessage, Exception oInner)
            : base(sMessage, oInner)
        {
        }
    }
}
