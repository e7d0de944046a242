// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// A CheckString that refuses leading or trailing white space and text that is only white space.
    /// </summary>
    [Serializable]
    public class CheckStringRestrictSpace : CheckString
    {
        /// <summary>For XmlSerializer.</summary>
        public CheckStringRestrictSpace()
        {
        }

        /// <summary>Holds sData, whose length must lie in [nMinLength, nMaxLength].</summary>
        public CheckStringRestrictSpace(string sData, int nMinLength, int nMaxLength)
            : base(sData, nMinLength, nMaxLength)
        {
        }

        /// <summary>True when sData has an allowed length and no surrounding white space.</summary>
        protected override bool IsValid(string sData)
        {
            return base.IsValid(sData) && sData.Trim().Length == sData.Length;
        }
    }
}
