/*
 * Holds the pitch and angle for the angle-based inflection-point calculation, each stored in the
 * Data of its own CheckDoubleContAna object and also exposed as a plain double property for XML. A
 * class-wide Default instance backs NewDefault, which always hands out a clone, and SaveDefault,
 * which overwrites Default with this object's values. As a result, the values saved last become
 * the starting values of every condition created afterwards. Copy moves values through the double
 * properties, and Clone builds on Copy.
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


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngle
{
    /// <summary>変曲点探索(角度指定)条件</summary>
    [Serializable()]
    public class InflectionPointAngleCond
    {
        // -- プロパティ -------------------------------------------
        #region CheckPitchValue プロパティ
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckPitchValue = new CheckDoubleDimensionGreater0ToPlusLimit(1000.0d);

        /// <summary>ピッチ値</summary>
        public CheckDoubleContAna CheckPitchValue
        {
            get
            {
                return moCheckPitchValue;
            }
        }
        #endregion

        /// <summary>ピッチ値</summary>
        [XmlElement("CheckPitchValue")]
        public double PitchValue
        {
            // Serialized under the element name CheckPitchValue rather than the property name, so
            // that name must stay as it is for XML saved earlier to load back. The double itself
            // lives in the checker's Data.
            get
            {
                return moCheckPitchValue.Data;
            }
            set
            {
                moCheckPitchValue.Data = value;
            }
        }

        #region CheckAngleValue プロパティ
        /// <summary>
        /// Read-only and skipped by binary serialization, so each condition gets its own checker at
        /// construction. The angle checker is built with one degree converted to radians, about
        /// 0.01745.
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckAngleValue = new CheckDoubleAngle0ToPlus360(UnitChangeFunction.DegreeToRadian(1.0));

        /// <summary>角度</summary>
        public CheckDoubleContAna CheckAngleValue
        {
            get
            {
                return moCheckAngleValue;
            }
        }
        #endregion

        /// <summary>角度</summary>
        [XmlElement("CheckAngleValue")]
        public double AngleValue
        {
            // Serialized under the element name CheckAngleValue; reads and writes go straight to
            // the angle checker's Data.
            get
            {
                return moCheckAngleValue.Data;
            }
            set
            {
                moCheckAngleValue.Data = value;
            }
        }

        // -- コンストラクタ・クラスメソッド -----------------------
        #region InflectionPointAngleCond
        /// <summary>InflectionPointAngleCond</summary>
        public InflectionPointAngleCond() { }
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
        public void Copy(InflectionPointAngleCond obj)
        {
            // Both values pass through the property setters into the checkers' Data. A null
            // argument throws NullReferenceException before anything is copied.
            this.PitchValue = obj.PitchValue;
            this.AngleValue = obj.AngleValue;
        }
        #endregion

        #region Clone
        /// <summary>オブジェクトの複製を返します。</summary>
        /// <returns></returns>
        public InflectionPointAngleCond Clone()
        {
            // A new object is created with its own checkers, and then the values are copied into
            // it, so the clone shares no checker with the source.
            InflectionPointAngleCond obj = new InflectionPointAngleCond();
            obj.Copy(this);
            return obj;
        }
        #endregion



        // -- クラスメソッド ---------------------------------------

        #region NewDefault
        /// <summary>Default</summary>
        private static readonly InflectionPointAngleCond Default = new InflectionPointAngleCond();

        /// <summary>Default</summary>
        public static InflectionPointAngleCond NewDefault()
        {
            // Always returns a clone, so no caller ever holds the shared Default and changes to a
            // returned condition cannot alter it.
            return InflectionPointAngleCond.Default.Clone();
        }
        #endregion

        #region SaveDefault
        /// <summary>Defaultを退避</summary>
        public void SaveDefault()
        {
            // Overwrites the static Default in place. The change is process-wide and affects every
            // later NewDefault call, while conditions already handed out keep their values.
            InflectionPointAngleCond.Default.Copy(this);
        }
        #endregion

    } // End public class:InflectionPointAngleCond
}
