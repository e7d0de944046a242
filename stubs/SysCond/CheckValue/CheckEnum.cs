// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds an enum setting that must be a defined value of T.
    /// </summary>
    [Serializable]
    public class CheckEnum<T> : ICheckEnum
    {
        #region Field
        private T moData;
        #endregion

        #region Constructor
        /// <summary>For XmlSerializer.</summary>
        public CheckEnum()
        {
        }

        /// <summary>Holds oData, which must be defined in T.</summary>
        public CheckEnum(T oData)
        {
            if (!Enum.IsDefined(typeof(T), oData))
            {
                throw new CheckValueAbnormalException("CheckEnum constructor(data is out of range).");
            }
            moData = oData;
        }
        #endregion

        #region Property
        /// <summary>The value; a value not defined in T throws CheckValueException.</summary>
        public T Data
        {
            get { return moData; }
            set
            {
                if (!Enum.IsDefined(typeof(T), value))
                {
                    throw new CheckValueException("CheckEnum.Data(data is out of range).");
                }
                moData = value;
            }
        }

        /// <summary>The value as object (an enum value or its number).</summary>
        [XmlIgnore]
        public object DataObject
        {
            get { return moData; }
            set { Data = (T)Enum.ToObject(typeof(T), value); }
        }
        #endregion
    }
}
