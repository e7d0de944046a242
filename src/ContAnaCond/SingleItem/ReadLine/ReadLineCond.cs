/*
 * Settings for reading a straight line, built like the circle settings but with two extraction
 * modes: a fixed data-point count or a fixed length in millimetres. Each value sits in a Check
 * wrapper, reached either directly or through a plain property over its Data. Type,
 * NominalPointFixed and NominalLengthFixed are written to XML, while Min and Max are not. The Min
 * and Max wrappers stay null until CheckMin and CheckMax are assigned, and that must happen before
 * Min, Max or Copy are used.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadLine
{
    /// <summary>
    /// 直線測定条件
    /// </summary>
    [Serializable]
    public class ReadLineCond
    {
        #region 定数

        /// <summary>
        /// 抽出するデータの指定
        /// </summary>
        public enum E_ReadLineType
        {
            /// <summary>
            /// データ点数一定
            /// </summary>
            [EnumResKey("データ点数一定", "Res_PointFixed")]
            PointFixed,

            /// <summary>
            /// 長さ一定
            /// </summary>
            [EnumResKey("長さ一定", "Res_LengthFixed")]
            LengthFixed,
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// 抽出するデータの指定
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_ReadLineType> moCheckType =
            new CheckEnum<E_ReadLineType>(E_ReadLineType.PointFixed);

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
        /// 長さ（指定の長さ）
        /// </summary>
        [NonSerialized]
        private readonly Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckNominalLengthFixed =
            new CheckDoubleDimensionGreater0ToPlusLimit(1000.0);

        #endregion

        #region プロパティ

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckEnum<E_ReadLineType> CheckType
        {
            // There is no setter, so the wrapper instance cannot be replaced. XML goes through
            // Type instead.
            get { return this.moCheckType; }
        }

        /// <summary>
        /// 抽出するデータの指定
        /// </summary>
        [XmlElement("Type", Namespace = "ReadLineCond")]
        public E_ReadLineType Type
        {
            // This is serialized as element Type in the ReadLineCond XML namespace, with the enum
            // member name as text, such as LengthFixed.
            get { return this.moCheckType.Data; }
            set { this.moCheckType.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        [XmlIgnore]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckMin
        {
            // This setter is the only way to give moCheckMin a wrapper, and a caller can pass any
            // CheckDoubleContAna subclass.
            get { return this.moCheckMin; }
            set { this.moCheckMin = value; }
        }

        /// <summary>
        /// データ点数（最小値）
        /// </summary>
        [XmlIgnore]
        public double Min
        {
            // Min is not saved to XML. A value set here is absent after an XML round trip unless
            // the caller sets it again.
            get { return this.moCheckMin.Data; }
            set { this.moCheckMin.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        [XmlIgnore]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckMax
        {
            // Like CheckMin, this holds null until it is assigned.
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
            // The count keeps its value while Type is LengthFixed, so it survives a switch between
            // modes.
            get { return this.moCheckNominalPointFixed.Data; }
            set { this.moCheckNominalPointFixed.Data = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckNominalLengthFixed
        {
            get { return this.moCheckNominalLengthFixed; }
        }

        /// <summary>
        /// 長さ（指定の長さ）[mm]
        /// </summary>
        [XmlElement("NominalLengthFixed")]
        public double NominalLengthFixed
        {
            // The length uses a separate wrapper from the point count, so changing one mode's
            // value never touches the other.
            get { return this.moCheckNominalLengthFixed.Data; }
            set { this.moCheckNominalLengthFixed.Data = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReadLineCond()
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
        /// <param name="obj">ReadLineCondクラスオブジェクトポインタ</param>
        public void Copy(ReadLineCond obj)
        {
            // Values flow through the public setters in declaration order. If either object lacks
            // a Min wrapper, the next line throws NullReferenceException after Type has already
            // been copied.
            this.Type = obj.Type;
            this.Min = obj.Min;
            this.Max = obj.Max;
            this.NominalPointFixed = obj.NominalPointFixed;
            this.NominalLengthFixed = obj.NominalLengthFixed;
        }

        #endregion
    }
}
