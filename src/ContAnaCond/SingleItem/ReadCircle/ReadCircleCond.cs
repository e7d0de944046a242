/*
 * Settings for reading a circle. An E_ReadCircleType chooses how data is extracted: a fixed point
 * count, a fixed arc length, a fixed angle or a tolerance range. One nominal value is kept for
 * each of those modes, and all of them are stored side by side whatever mode is chosen. Every
 * value lives inside a Check wrapper and is exposed twice: as the wrapper, and as a plain property
 * that reads and writes the wrapper's Data. Only Type and the four nominal values go to XML. Min
 * and Max are XmlIgnore, and their wrappers start null until a caller assigns CheckMin and
 * CheckMax.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadCircle
{
    /// <summary>
    /// 円測定条件
    /// </summary>
    [Serializable]
    public class ReadCircleCond
    {
        #region 定数

        /// <summary>
        /// 抽出するデータの指定
        /// </summary>
        public enum E_ReadCircleType
        {
            /// <summary>
            /// データ点数一定
            /// </summary>
            [EnumResKey("データ点数一定", "Res_PointFixed")]
            PointFixed,

            /// <summary>
            /// 弧長一定
            /// </summary>
            [EnumResKey("弧長一定", "Res_ArcFixed")]
            ArcFixed,

            /// <summary>
            /// 角度一定
            /// </summary>
            [EnumResKey("角度一定", "Res_AngleFixed")]
            AngleFixed,

            /// <summary>
            /// 許容範囲
            /// </summary>
            [EnumResKey("許容範囲", "Res_Range")]
            Range,
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// 抽出するデータの指定
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_ReadCircleType> moCheckType =
            new CheckEnum<E_ReadCircleType>(E_ReadCircleType.PointFixed);

        /// <summary>
        /// データ点数（最小値）
        /// </summary>
        [NonSerialized]
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckMin;

        /// <summary>
        /// データ点数（最大値）
        /// </summary>
        [NonSerialized]
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckMax;

        /// <summary>
        /// データ点数（指定の点数）
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckNominalPointFixed =
            new CheckInt(2, 2, 300000);

        /// <summary>
        /// 弧長（指定の弧長）
        /// </summary>
        [NonSerialized]
        private readonly Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckNominalArcFixed =
            new CheckDoubleDimensionGreater0ToPlusLimit(1000.0);

        /// <summary>
        /// 角度（指定の角度）
        /// </summary>
        [NonSerialized]
        private readonly Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckNominalAngleFixed =
            new CheckDoubleAngleGreater0To45(UnitChangeFunction.DegreeToRadian(1.0));

        /// <summary>
        /// 許容範囲が決められた値 [mm or rad]
        /// </summary>
        [NonSerialized]
        private readonly Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckNominalRange =
            new CheckDoubleDimensionGreater0ToPlusLimit(1000.0);

        #endregion

        #region プロパティ

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckEnum<E_ReadCircleType> CheckType
        {
            // This property has only a getter and is not a collection, so XmlSerializer does not
            // write it. Type is the saved form of the same wrapper.
            get { return this.moCheckType; }
        }

        /// <summary>
        /// 抽出するデータの指定
        /// </summary>
        [XmlElement("Type", Namespace = "ReadCircleCond")]
        public E_ReadCircleType Type
        {
            // This is written as a Type element in the ReadCircleCond XML namespace, which the
            // other elements here do not set. XmlSerializer writes the enum member name as text,
            // for example ArcFixed.
            get { return this.moCheckType.Data; }
            set { this.moCheckType.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        [XmlIgnore]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckMin
        {
            // moCheckMin has no initializer, so this setter is the only way it gets a wrapper.
            // Until then, Min and Copy throw NullReferenceException.
            get { return this.moCheckMin; }
            set { this.moCheckMin = value; }
        }

        /// <summary>
        /// データ点数（最小値）
        /// </summary>
        [XmlIgnore]
        public double Min
        {
            // This forwards to whatever wrapper CheckMin last received, so how Data behaves
            // depends on the wrapper type the caller supplied.
            get { return this.moCheckMin.Data; }
            set { this.moCheckMin.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        [XmlIgnore]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckMax
        {
            // CheckMax works the same way as CheckMin: it starts null and is filled only from
            // outside.
            get { return this.moCheckMax; }
            set { this.moCheckMax = value; }
        }

        /// <summary>
        /// データ点数（最大値）
        /// </summary>
        [XmlIgnore]
        public double Max
        {
            get { return this.moCheckMax.Data; }
            set { this.moCheckMax.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckInt CheckNominalPointFixed
        {
            get { return this.moCheckNominalPointFixed; }
        }

        /// <summary>
        /// データ点数（指定の点数）
        /// </summary>
        [XmlElement("NominalPointFixed")]
        public int NominalPointFixed
        {
            // This value is kept even when Type is not PointFixed, so switching modes and back
            // does not lose the point count.
            get { return this.moCheckNominalPointFixed.Data; }
            set { this.moCheckNominalPointFixed.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckNominalArcFixed
        {
            get { return this.moCheckNominalArcFixed; }
        }

        /// <summary>
        /// 弧長（指定の弧長）[mm]
        /// </summary>
        [XmlElement("NominalArcFixed")]
        public double NominalArcFixed
        {
            // The ArcFixed and Range values use the same wrapper class and the same 1000.0
            // argument, but they are separate instances. Setting one never changes the other.
            get { return this.moCheckNominalArcFixed.Data; }
            set { this.moCheckNominalArcFixed.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckNominalAngleFixed
        {
            get { return this.moCheckNominalAngleFixed; }
        }

        /// <summary>
        /// 角度（指定の角度）[rad]
        /// </summary>
        [XmlElement("NominalAngleFixed")]
        public double NominalAngleFixed
        {
            // The value is held in radians. Its wrapper is created from DegreeToRadian(1.0), which
            // is 1 degree expressed as about 0.01745 rad.
            get { return this.moCheckNominalAngleFixed.Data; }
            set { this.moCheckNominalAngleFixed.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckNominalRange
        {
            get { return this.moCheckNominalRange; }
        }

        /// <summary>
        /// 許容範囲が決められた値 [mm or rad]
        /// </summary>
        [XmlElement("NominalRange")]
        public double NominalRange
        {
            // One field serves both length and angle ranges, and nothing in this class records
            // which unit the stored number is in.
            get { return this.moCheckNominalRange.Data; }
            set { this.moCheckNominalRange.Data = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReadCircleCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            // とくにやることないけど機械的な構造にしておきたいので。
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="obj">ReadCircleCondクラスオブジェクトポインタ</param>
        public void Copy(ReadCircleCond obj)
        {
            // Type is copied first, and then every other value whatever the mode. The target ends
            // up with all of the source's nominal values, not only the one the mode uses.
            this.Type = obj.Type;
            // CheckMin and CheckMax must be set on both objects, because the source getter and the
            // target setter each dereference their wrapper.
            this.Min = obj.Min;
            this.Max = obj.Max;
            this.NominalPointFixed = obj.NominalPointFixed;
            this.NominalArcFixed = obj.NominalArcFixed;
            this.NominalAngleFixed = obj.NominalAngleFixed;
            this.NominalRange = obj.NominalRange;
        }

        #endregion
    }
}
