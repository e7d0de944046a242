/*
 * Holds six rounding settings, each a digit count. Five use E_LengthType, from 0 to 8 digits, and
 * the D7 setting uses E_AngleType, from 0 to 5 digits. Each setting sits in its own
 * CheckEnumNumeric wrapper and is exposed through a pair of properties: a Check property returning
 * the wrapper and a plain enum property that XML serialization reads and writes. Copy transfers
 * all six values at once. Clone builds a new instance and runs Copy on it, so the clone holds
 * equal values in wrappers of its own. Every setting starts at zero digits, and CheckData performs
 * no checks.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PlaceNumberRoundOff
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：単一項目解析：桁数丸め条件
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class PlaceNumberRoundOffCond
    {
        #region フィールド
        //***************************************************
        /// <summary>桁数丸め調整値(D1)</summary>
        [NonSerialized]
        readonly CheckEnumNumeric<E_LengthType> moCheckValueX = new CheckEnumNumeric<E_LengthType>(E_LengthType.Length0, "");
        /// <summary>桁数丸め調整値(D2)</summary>
        [NonSerialized]
        readonly CheckEnumNumeric<E_LengthType> moCheckValueZ = new CheckEnumNumeric<E_LengthType>(E_LengthType.Length0, "");
        /// <summary>桁数丸め調整値(D3)</summary>
        [NonSerialized]
        readonly CheckEnumNumeric<E_LengthType> moCheckValueDimension = new CheckEnumNumeric<E_LengthType>(E_LengthType.Length0, "");
        /// <summary>桁数丸め調整値(D4)</summary>
        [NonSerialized]
        readonly CheckEnumNumeric<E_LengthType> moCheckValueDeviation = new CheckEnumNumeric<E_LengthType>(E_LengthType.Length0, "");
        /// <summary>桁数丸め調整値(D5)</summary>
        [NonSerialized]
        readonly CheckEnumNumeric<E_LengthType> moCheckValueOperation = new CheckEnumNumeric<E_LengthType>(E_LengthType.Length0, "");
        /// <summary>桁数丸め調整値(D7)</summary>
        [NonSerialized]
        readonly CheckEnumNumeric<E_AngleType> moCheckValueAngle = new CheckEnumNumeric<E_AngleType>(E_AngleType.Angle0, "");
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：桁数丸め調整値(D1)
        /// </summary>
        public CheckEnumNumeric<E_LengthType> CheckValueX { get { return this.moCheckValueX; } }

        /// <summary>
        /// 桁数丸め調整値(D1)
        /// </summary>
        [XmlElement(ElementName = "ValueX")]
        public E_LengthType ValueX
        {
            // The getter reads the wrapper's Data. The enum's integer value equals the digit
            // count, so Length3 casts to 3.
            get { return this.moCheckValueX.Data; }
            // When ValueX is absent from the XML this setter is not called, and the setting stays
            // Length0.
            set { this.moCheckValueX.Data = value; }
        }
        /// <summary>
        /// チェック値：桁数丸め調整値(D2)
        /// </summary>
        public CheckEnumNumeric<E_LengthType> CheckValueZ { get { return this.moCheckValueZ; } }

        /// <summary>
        /// 桁数丸め調整値(D2)
        /// </summary>
        [XmlElement(ElementName = "ValueZ")]
        public E_LengthType ValueZ
        {
            // Like ValueX, this reads the D2 wrapper's Data directly, so a value set through
            // CheckValueZ shows here.
            get { return this.moCheckValueZ.Data; }
            // A missing ValueZ element leaves this at Length0.
            set { this.moCheckValueZ.Data = value; }
        }
        /// <summary>
        /// チェック値：桁数丸め調整値(D3)
        /// </summary>
        public CheckEnumNumeric<E_LengthType> CheckValueDimension { get { return this.moCheckValueDimension; } }

        /// <summary>
        /// 桁数丸め調整値(D3)
        /// </summary>
        [XmlElement(ElementName = "ValueDimension")]
        public E_LengthType ValueDimension
        {
            // Reads the D3 wrapper; the integer value of the result is its digit count.
            get { return this.moCheckValueDimension.Data; }
            // A missing ValueDimension element leaves this at Length0.
            set { this.moCheckValueDimension.Data = value; }
        }
        /// <summary>
        /// チェック値：桁数丸め調整値(D4)
        /// </summary>
        public CheckEnumNumeric<E_LengthType> CheckValueDeviation { get { return this.moCheckValueDeviation; } }

        /// <summary>
        /// 桁数丸め調整値(D4)
        /// </summary>
        [XmlElement(ElementName = "ValueDeviation")]
        public E_LengthType ValueDeviation
        {
            // Reads the D4 wrapper; for example, Length2 means 2 digits.
            get { return this.moCheckValueDeviation.Data; }
            // A missing ValueDeviation element leaves this at Length0.
            set { this.moCheckValueDeviation.Data = value; }
        }
        /// <summary>
        /// チェック値：桁数丸め調整値(D5)
        /// </summary>
        public CheckEnumNumeric<E_LengthType> CheckValueOperation { get { return this.moCheckValueOperation; } }

        /// <summary>
        /// 桁数丸め調整値(D5)
        /// </summary>
        [XmlElement(ElementName = "ValueOperation")]
        public E_LengthType ValueOperation
        {
            // Reads the D5 wrapper's Data.
            get { return this.moCheckValueOperation.Data; }
            // A missing ValueOperation element leaves this at Length0.
            set { this.moCheckValueOperation.Data = value; }
        }
        /// <summary>
        /// チェック値：桁数丸め調整値(D7)
        /// </summary>
        public CheckEnumNumeric<E_AngleType> CheckValueAngle { get { return this.moCheckValueAngle; } }

        /// <summary>
        /// 桁数丸め調整値(D7)
        /// </summary>
        [XmlElement(ElementName = "ValueAngle")]
        public E_AngleType ValueAngle
        {
            // This setting uses E_AngleType, not E_LengthType, so its range stops at Angle5, which
            // is 5 digits.
            get { return this.moCheckValueAngle.Data; }
            // A missing ValueAngle element leaves this at Angle0.
            set { this.moCheckValueAngle.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ 
        /// </summary>
        //------------------------------------------------------------------------------
        public PlaceNumberRoundOffCond()
        {
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// 設定値確認
        /// </summary>
        //------------------------------------------------------------------------------
        public void CheckData()
        {
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// データコピー処理
        /// </summary>
        //------------------------------------------------------------------------------
        public void Copy(PlaceNumberRoundOffCond obj)
        {
            // A null obj throws here, before any of the six values change.
            ValueX = obj.ValueX;
            // The values are copied one property at a time. If a setter threw partway through, the
            // settings before it would already be overwritten.
            ValueZ = obj.ValueZ;
            ValueDimension = obj.ValueDimension;
            ValueDeviation = obj.ValueDeviation;
            ValueOperation = obj.ValueOperation;
            // After this line all six values match obj, while each wrapper object still belongs to
            // this instance.
            ValueAngle = obj.ValueAngle;
        }

        /// <summary>
        /// クローン条件の生成
        /// </summary>
        /// <returns>同パラメータのクローン条件</returns>
        public PlaceNumberRoundOffCond Clone()
        {
            // The new instance starts with all six settings at zero digits; Copy then overwrites
            // them.
            var newCond = new PlaceNumberRoundOffCond();

            // For example, a source with ValueX Length3 and ValueAngle Angle2 gives a clone with
            // the same two values. Changing the clone's ValueX afterward leaves the source at
            // Length3.
            newCond.Copy(this);

            return newCond;
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// 桁数丸め解析係数：D1,2,3,4,5
        /// </summary>
        public enum E_LengthType
        {
            /// <summary>0桁</summary>
            Length0 = 0,
            /// <summary>1桁</summary>
            Length1 = 1,
            /// <summary>2桁</summary>
            Length2 = 2,
            /// <summary>3桁</summary>
            Length3 = 3,
            /// <summary>4桁</summary>
            Length4 = 4,
            /// <summary>5桁</summary>
            Length5 = 5,
            /// <summary>6桁</summary>
            Length6 = 6,
            /// <summary>7桁</summary>
            Length7 = 7,
            /// <summary>8桁</summary>
            Length8 = 8,
        }

        /// <summary>
        /// 桁数丸め解析係数：D7
        /// </summary>
        public enum E_AngleType
        {
            /// <summary>0桁</summary>
            Angle0 = 0,
            /// <summary>1桁</summary>
            Angle1 = 1,
            /// <summary>2桁</summary>
            Angle2 = 2,
            /// <summary>3桁</summary>
            Angle3 = 3,
            /// <summary>4桁</summary>
            Angle4 = 4,
            /// <summary>5桁</summary>
            Angle5 = 5,
        }
        #endregion
    }
}
