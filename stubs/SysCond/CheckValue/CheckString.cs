// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a string whose length lies between a minimum and a maximum (a maximum of 0 sets no upper limit).
    /// </summary>
    [Serializable]
    public class CheckString : ICheckString
    {
        #region Field
        private string msData = string.Empty;
        private int mnMinLength;
        private int mnMaxLength;
        private System.Windows.Forms.CharacterCasing meCasing = System.Windows.Forms.CharacterCasing.Normal;
        #endregion

        #region Constructor
        /// <summary>For XmlSerializer: any length.</summary>
        public CheckString()
        {
        }

        /// <summary>Holds sData, whose length must lie in [nMinLength, nMaxLength].</summary>
        public CheckString(string sData, int nMinLength, int nMaxLength)
        {
            if (nMinLength < 0 || (nMaxLength > 0 && nMaxLength < nMinLength))
            {
                throw new CheckValueAbnormalException("CheckString constructor(length range).");
            }
            mnMinLength = nMinLength;
            mnMaxLength = nMaxLength;
            if (!IsValid(sData))
            {
                throw new CheckValueAbnormalException("CheckString constructor(data is out of range).");
            }
            msData = sData;
        }

        /// <summary>Holds sData, at most nMaxLength long, turned to the letter case eCasing.</summary>
        public CheckString(string sData, System.Windows.Forms.CharacterCasing eCasing, int nMaxLength)
            : this(sData, 0, nMaxLength)
        {
            meCasing = eCasing;
            msData = ToCase(sData);
        }
        #endregion

        #region Property
        /// <summary>The value; one that breaks the rules throws CheckValueException.</summary>
        public string Data
        {
            get { return msData; }
            set
            {
                if (!IsValid(value))
                {
                    throw new CheckValueException("CheckString.Data(data is out of range).");
                }
                msData = ToCase(value);
            }
        }
        #endregion

        #region Method
        private string ToCase(string sData)
        {
            return meCasing == System.Windows.Forms.CharacterCasing.Upper ? sData.ToUpper() : meCasing == System.Windows.Forms.CharacterCasing.Lower ? sData.ToLower() : sData;
        }

        /// <summary>True when sData has an allowed length.</summary>
        protected virtual bool IsValid(string sData)
        {
            return sData != null && sData.Length >= mnMinLength && (mnMaxLength <= 0 || sData.Length <= mnMaxLength);
        }
        #endregion
    }
}
