// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a bool setting.
    /// </summary>
    [Serializable]
    public class CheckBool
    {
        #region Constructor
        /// <summary>For XmlSerializer.</summary>
        public CheckBool()
        {
        }

        /// <summary>Holds the given value.</summary>
        public CheckBool(bool bData)
        {
            Data = bData;
        }
        #endregion

        #region Property
        /// <summary>The value.</summary>
        public bool Data { get; set; }
        #endregion
    }
}
