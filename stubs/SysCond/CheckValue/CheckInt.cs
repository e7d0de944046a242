// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds an int setting kept between a minimum and a maximum.
    /// </summary>
    [Serializable]
    public class CheckInt
    {
        #region Field
        private int mnData;
        private int mnMin = int.MinValue;
        private int mnMax = int.MaxValue;
        private string msResKey;
        #endregion

        #region Constructor
        /// <summary>For XmlSerializer: the whole int range.</summary>
        public CheckInt()
        {
        }

        /// <summary>Holds nData, which must lie in [nMin, nMax]; sResKey names the item in messages.</summary>
        public CheckInt(int nData, int nMin, int nMax, string sResKey = null)
        {
            if (nMax < nMin)
            {
                throw new CheckValueAbnormalException("CheckInt constructor(max < min).");
            }
            if (nData < nMin || nData > nMax)
            {
                throw new CheckValueAbnormalException("CheckInt constructor(data is out of range).");
            }
            mnData = nData;
            mnMin = nMin;
            mnMax = nMax;
            msResKey = sResKey;
        }
        #endregion

        #region Property
        /// <summary>The value; a value outside the range throws CheckValueException.</summary>
        public int Data
        {
            get { return mnData; }
            set
            {
                if (value < mnMin || value > mnMax)
                {
                    throw new CheckValueException("CheckInt.Data(data is out of range)." + (string.IsNullOrEmpty(msResKey) ? "" : " " + msResKey));
                }
                mnData = value;
            }
        }

        /// <summary>The upper limit.</summary>
        public int Max
        {
            get { return mnMax; }
        }
        #endregion
    }
}
