// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// A CheckString that refuses text made only of half-width spaces.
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

        /// <summary>True when sData has an allowed length and is not only half-width spaces.</summary>
        protected override bool IsValid(string sData)
        {
            return base.IsValid(sData) && (sData.Length == 0 || sData.Trim(' ').Length > 0);
        }
    }
}
