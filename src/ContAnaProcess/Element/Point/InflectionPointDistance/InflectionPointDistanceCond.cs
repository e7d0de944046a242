/*
 * Holds the distance for the distance-based inflection-point calculation, stored in the Data of a
 * CheckDoubleContAna object and also exposed as a double property for XML. NewDefault clones a
 * class-wide Default instance, and SaveDefault overwrites that instance with this object's
 * distance, so the last saved distance becomes the starting value of every condition created
 * afterwards.
 */
using System;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointDistance
{
    /// <summary>変曲点探索(距離指定)条件</summary>
    [Serializable()]
    public class InflectionPointDistanceCond
    {
        // -- プロパティ -------------------------------------------
        #region CheckDistanceValue プロパティ
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckDistanceValue = new CheckDoubleDimensionGreater0ToPlusLimit(1000.0d);

        /// <summary>距離</summary>
        public CheckDoubleContAna CheckDistanceValue
        {
            // Returns the same checker object on every call, so changes made through it show up in
            // DistanceValue.
            get
            {
                return moCheckDistanceValue;
            }
        }
        #endregion

        /// <summary>距離</summary>
        [XmlElement("CheckDistanceValue")]
        public double DistanceValue
        {
            // Serialized under the element name CheckDistanceValue, not the property name, so that
            // name must be kept for XML saved earlier to load. The value itself lives in the
            // checker's Data.
            get
            {
                return moCheckDistanceValue.Data;
            }
            set
            {
                moCheckDistanceValue.Data = value;
            }
        }

        // -- コンストラクタ・クラスメソッド -----------------------
        #region InflectionPointDistanceCond
        /// <summary>InflectionPointDistanceCond</summary>
        public InflectionPointDistanceCond() { }
        #endregion


        // -- メソッド ---------------------------------------------

        #region CheckData
        /// <summary>入力値（演算条件）チェック</summary>
        public void CheckData()
        {
        }
        #endregion



        #region Copy
        /// <summary>オブジェクトの複製</summary>
        public void Copy(InflectionPointDistanceCond obj)
        {
            // The distance goes through the property setter into this object's own checker. A null
            // argument throws NullReferenceException.
            this.DistanceValue = obj.DistanceValue;
        }
        #endregion

        #region Clone
        /// <summary>オブジェクトの複製を返します。</summary>
        /// <returns></returns>
        public InflectionPointDistanceCond Clone()
        {
            // The new object builds its own checker, so the clone shares nothing with the source.
            InflectionPointDistanceCond obj = new InflectionPointDistanceCond();
            obj.Copy(this);
            return obj;
        }
        #endregion



        // -- クラスメソッド ---------------------------------------

        #region NewDefault
        /// <summary>Default</summary>
        private static readonly InflectionPointDistanceCond Default = new InflectionPointDistanceCond();

        /// <summary>Default</summary>
        public static InflectionPointDistanceCond NewDefault()
        {
            // Always returns a clone, so the shared Default is never handed out and cannot be
            // changed through a returned condition.
            return InflectionPointDistanceCond.Default.Clone();
        }
        #endregion

        #region SaveDefault
        /// <summary>Defaultを退避</summary>
        public void SaveDefault()
        {
            // Overwrites the static Default in place for the whole process. Later NewDefault calls
            // see the new distance, while conditions created earlier keep theirs.
            InflectionPointDistanceCond.Default.Copy(this);
        }
        #endregion

    } // End public class:InflectionPointDistanceCond
}
