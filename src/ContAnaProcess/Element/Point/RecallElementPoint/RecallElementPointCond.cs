/*
 * Holds recall element point settings as one RecallElementPointAxisCond for each
 * E_RecallElementPointAxisType value, where each entry pairs a recall point type with an offset
 * held in check-value wrappers. The constructor fills the dictionary for every enum value, and the
 * dictionary is never replaced. XML loading and Copy write values into the existing entries, so
 * each instance keeps its own axis objects. Both classes keep a private static Default: NewDefault
 * returns a clone of it, and SaveDefault overwrites it, which changes what every later NewDefault
 * call returns.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using XAxis = Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint
{
    [Serializable]
    public class RecallElementPointCond
    {
        #region メンバ変数 --------------------------------------------------------
        /// <summary>
        /// Built by the public constructor, so it holds a default entry for every axis type; it is
        /// read only through Clone and written only through Copy.
        /// </summary>
        private static readonly RecallElementPointCond Default
            = new RecallElementPointCond();

        /// <summary>
        /// Skipped by binary serialization; XML serialization reaches it through
        /// SerializeOnly_RecallElementPointList instead.
        /// </summary>
        [NonSerialized]
        private SerializableDictionary<E_RecallElementPointAxisType, RecallElementPointAxisCond> moRecallElementPointList
            = new SerializableDictionary<E_RecallElementPointAxisType, RecallElementPointAxisCond>();
        #endregion

        #region プロパティ --------------------------------------------------------
        // シリアライズ用
        [XmlElement(ElementName = "RecallElementPointList")]
        public SerializableDictionary<E_RecallElementPointAxisType, RecallElementPointAxisCond>    SerializeOnly_RecallElementPointList
        {
            get
            {
                return moRecallElementPointList;
            }
            set
            {
                // Values are copied into the entries the constructor created rather than replacing
                // the dictionary. Keys missing from the incoming data keep their current values,
                // and an incoming key without an entry throws KeyNotFoundException.
                foreach (E_RecallElementPointAxisType key in value.Keys)
                {
                    moRecallElementPointList[key].Copy(value[key]);
                }
            }
        }

        /// <summary>
        /// Excluded from XML so the same dictionary, already exposed by the serialization property,
        /// is not written twice.
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_RecallElementPointAxisType, RecallElementPointAxisCond>  RecallElementPointList
        {
            get
            {
                return moRecallElementPointList;
            }
        }
        #endregion

        #region メソッド ----------------------------------------------------------
        /// <summary>
        /// RecallElementPointCondを初期化する。
        /// </summary>
        public RecallElementPointCond()
        {
            // Enum.GetValues yields every defined value, so each axis type has an entry before the
            // lookups in Copy and the XML setter need it.
            foreach (E_RecallElementPointAxisType sType in Enum.GetValues( typeof( E_RecallElementPointAxisType ) ) )
            {
                moRecallElementPointList.Add( sType, new RecallElementPointAxisCond() );
            }
        }

        /// <summary>
        ///RecallElementPointCondを検証する。
        /// </summary>
        public void CheckData()
        {

        }

        public void Copy(RecallElementPointCond oSrc)
        {
            foreach (KeyValuePair<E_RecallElementPointAxisType, RecallElementPointAxisCond> oKV
                in oSrc.moRecallElementPointList)
            {
                // Matches entries by key and copies their values, so this instance shares no axis
                // objects with oSrc.
                RecallElementPointList[ oKV.Key ].Copy( oKV.Value );
            }
        }

        public RecallElementPointCond Clone()
        {
            // The new instance already has an entry for every axis type, so Copy only overwrites
            // values and the result stays independent of this instance.
            RecallElementPointCond oNew = new RecallElementPointCond();
            oNew.Copy( this );

            return oNew;
        }
        #endregion

        #region static メソッド ----------------------------------------------
        /// <summary>
        /// 新しく初期化されたRecallElementPointCondを返します。
        /// </summary>
        /// <returns>新しく初期化されたRecallElementPointCond</returns>
        public static RecallElementPointCond NewDefault()
        {
            // Returns a clone so callers can change the result without touching Default.
            return Default.Clone();
        }
        #endregion

        #region インスタンスメソッド -----------------------------------------
        /// <summary>
        /// RecallElementPointCondの現在値をデフォルト値として設定する。
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared Default, so every later NewDefault call returns these values
            // until SaveDefault runs again.
            Default.Copy( this );
        }
        #endregion
    }

    [Serializable]
    public class RecallElementPointAxisCond
    {
        #region メンバ変数 --------------------------------------------------------
        /// <summary>
        /// Starts as E_RecallElementPointType.Nothing.
        /// </summary>
        [NonSerialized]
        private CheckEnum<E_RecallElementPointType>                             moRecallElementPointType
            = new CheckEnum<E_RecallElementPointType>( E_RecallElementPointType.Nothing );

        /// <summary>
        /// Starts at 0 inside an XAxis check wrapper.
        /// </summary>
        [NonSerialized]
        private CheckDoubleContAna                                              moOffsetValue 
            = new XAxis.CheckDoubleXMinusLimitToPlusLimit(0);
        #endregion

        #region プロパティ --------------------------------------------------------
        [XmlIgnore]
        public CheckEnum<E_RecallElementPointType>    CheckRecallElementPointType
        {
            get
            {
                return moRecallElementPointType;
            }
            set
            {
                // Replacing the wrapper also changes what RecallElementPointType reads and writes,
                // because that property goes through this field.
                moRecallElementPointType = value;
            }
        }

        [XmlIgnore]
        public CheckDoubleContAna                     CheckOffsetValue
        {
            get
            {
                return moOffsetValue;
            }
            set
            {
                // Replacing the wrapper also changes what OffsetValue reads and writes.
                moOffsetValue = value;
            }
        }
    
        /// <summary>
        /// XML stores only the wrapped Data value, not the wrapper object.
        /// </summary>
        [XmlElement(ElementName = "RecallElementPointType")]
        public E_RecallElementPointType RecallElementPointType
        {
            get
            {
                return moRecallElementPointType.Data;
            }
            set
            {
                moRecallElementPointType.Data = value;
            }
        }
        
        [XmlElement(ElementName = "OffsetValue")]
        public Double              OffsetValue
        {
            get
            {
                return moOffsetValue.Data;
            }
            set
            {
                moOffsetValue.Data = value;
            }
        }
        #endregion

        #region メソッド ----------------------------------------------------------
        /// <summary>
        /// RecallElementPointAxisCondを初期化する。
        /// </summary>
        public RecallElementPointAxisCond()
        {
            
        }

        public void Copy(RecallElementPointAxisCond oObj)
        {
            // Copies only Data values through the plain properties, so this instance keeps its own
            // wrapper objects.
            this.RecallElementPointType = oObj.RecallElementPointType;
            this.OffsetValue = oObj.OffsetValue;
        }

        public RecallElementPointAxisCond Clone()
        {
            RecallElementPointAxisCond oNew = new RecallElementPointAxisCond();
            oNew.Copy( this );
            return oNew;
        }
        #endregion

        #region static メソッド ----------------------------------------------
        /// <summary>
        /// Created by the parameterless constructor, so it starts with type Nothing and offset 0
        /// until SaveDefault changes it.
        /// </summary>
        private static readonly RecallElementPointAxisCond Default
            = new RecallElementPointAxisCond();

        /// <summary>
        /// 新しく初期化されたRecallElementPointAxisCondを返します。
        /// </summary>
        /// <returns>新しく初期化されたRecallElementPointAxisCond</returns>
        public static RecallElementPointAxisCond NewDefault()
        {
            // A clone, so changes to the result never reach Default.
            return Default.Clone();
        }
        #endregion

        #region インスタンスメソッド -----------------------------------------
        /// <summary>
        /// RecallElementPointAxisCondの現在値をデフォルト値として設定する。
        /// </summary>
        public void SaveDefault()
        {
            Default.Copy( this );
        }
        #endregion
    }
}
