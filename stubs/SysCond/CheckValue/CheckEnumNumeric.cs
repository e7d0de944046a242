// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// An enum setting whose values stand for numbers (e.g. digits); sResKey names the item.
    /// </summary>
    [Serializable]
    public class CheckEnumNumeric<T> : CheckEnum<T>
    {
        /// <summary>For XmlSerializer.</summary>
        public CheckEnumNumeric()
        {
        }

        /// <summary>Holds oData, which must be defined in T.</summary>
        public CheckEnumNumeric(T oData, string sResKey)
            : base(oData)
        {
            ResKey = sResKey;
        }

        /// <summary>Resource key of the item.</summary>
        public string ResKey { get; set; }
    }
}
