/*
 * Holds the nominal, upper and lower values a parameter is collated against, plus an
 * absolute-value flag and a collation index. Each of the three values lives in a
 * CheckDoubleContAna checker supplied by the subclass constructor. Nominal applies the flag on
 * read, while SerializableNominal exposes the stored value for XML, and Copy goes through the
 * stored value so the sign survives. Deviation measures an actual value against Nominal, and
 * CheckData rejects a condition whose upper limit is below its lower limit.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Calc2d.Element;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    /// 照合条件クラス
    /// </summary>
    [Serializable]
    public abstract class CalcCollationCond
    {
        #region 列挙型

        /// <summary>
        /// 照合するデータタイプ
        /// </summary>
        public enum E_CollationDataType
        {
            /// <summary> X値</summary>
            X,
            /// <summary> Z値</summary>
            Z,
            /// <summary> 寸法</summary>
            Dimension,
            /// <summary> 寸法（原点固定値）</summary>
            Dimension0Fixed,
            /// <summary> 平行度・差分</summary>
            Deviation,
            /// <summary> 大きく変化しない差分値</summary>
            Deviation0Fixed,
            /// <summary> 角度</summary>
            Angle,
            /// <summary> 公差計算　用</summary>
            Operation
        }
        #endregion

        #region フィールド
        /// <summary>名義値のチェッククラス</summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckNominal;
        /// <summary>絶対値</summary>
        private bool mtAbs;
        /// <summary>上限値のチェッククラス</summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckUpper;
        /// <summary>下限値のチェッククラス</summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckLower;
        /// <summary>照合番号</summary>
        [NonSerialized]
        private int miCollationIndex;
        #endregion

        #region プロパティ

        /// <summary>
        /// 照合するデータタイプ
        /// </summary>
        public abstract E_CollationDataType DataType { get; }


        /// <summary>
        /// 名義値のチェッククラス
        /// </summary>
        public CheckDoubleContAna CheckNominal
        {
            // Exposes the nominal checker object itself rather than its value.
            get { return moCheckNominal; }
        }
        /// <summary>
        /// 名義値
        /// </summary>
        /// <remarks>
        /// VSで自動コードで出来ないので別名を定義しております
        /// </remarks>
        [XmlElement("Nominal")]
        public double SerializableNominal
        {
            // Raw stored nominal with no IsAbs handling; XML and Copy use this form.
            get { return moCheckNominal.Data; }
            set { moCheckNominal.Data = value; }
        }
        /// <summary>
        /// 名義値
        /// </summary>
        [XmlIgnore]
        public double Nominal {
            get 
            {
                // With IsAbs set, the sign of the stored nominal is dropped on read, so a stored
                // -10 reads as 10.
                if (this.IsAbs) 
                {
                    return Math.Abs(moCheckNominal.Data);
                }
                return moCheckNominal.Data; 
            }
            set 
            { 
                // The setter stores the value as given; IsAbs affects only reads.
                moCheckNominal.Data = value;
            }
        }

        /// <summary>
        /// 絶対値
        /// </summary>
        [XmlElement("IsAbs")]
        public bool IsAbs
        {
            // Unlike the checker fields, this flag is not marked NonSerialized.
            get { return mtAbs; }
            set { mtAbs = value; }
        }

        /// <summary>
        /// 上限値のチェッククラス
        /// </summary>
        public CheckDoubleContAna CheckUpper
        {
            get { return moCheckUpper; }
        }
        /// <summary>
        /// 上限値
        /// </summary>
        [XmlElement("Upper")]
        public double Upper
        {
            // Upper and Lower have no IsAbs handling; CheckData compares them as stored.
            get { return moCheckUpper.Data; }
            set { moCheckUpper.Data = value; }
        }

        /// <summary>
        /// 下限値のチェッククラス
        /// </summary>
        public CheckDoubleContAna CheckLower
        {
            get { return moCheckLower; }
        }
        /// <summary>
        /// 下限値
        /// </summary>
        [XmlElement("Lower")]
        public double Lower
        {
            get { return moCheckLower.Data; }
            set { moCheckLower.Data = value; }
        }

        /// <summary>
        /// 照合番号
        /// </summary>
        [XmlElement("CollationIndex")]
        public int CollationIndex
        {
            // XML carries the index through this property even though the backing field is
            // NonSerialized.
            get { return miCollationIndex; }
            set { miCollationIndex = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 許容差を求める
        /// </summary>
        /// <param name="actual">測定値</param>
        /// <returns></returns>
        public double Deviation(double actual)
        {
            // With IsAbs the actual is made absolute as well. Actual -10.2 against stored nominal
            // -10 gives 10.2 - 10 = 0.2. Without IsAbs, actual -10.2 against nominal 10 gives
            // -20.2.
            if (IsAbs)
            {
                return Math.Abs(actual) - Nominal;
            }
            return actual - Nominal;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oCheckNominal">呼び寸法</param>
        /// <param name="oCheckUpper">上限値</param>
        /// <param name="oCheckLower">下限値</param>
        protected CalcCollationCond(CheckDoubleContAna oCheckNominal, CheckDoubleContAna oCheckUpper, CheckDoubleContAna oCheckLower)
        {
            // Every value property reads and writes through these three checkers, so subclasses
            // must supply non-null ones.
            moCheckNominal = oCheckNominal;
            moCheckUpper = oCheckUpper;
            moCheckLower = oCheckLower;
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(CalcCollationCond obj)
        {
            // Copies through SerializableNominal so the stored sign is kept; copying Nominal would
            // lose the sign when IsAbs is set. Only values are copied, not the checker objects.
            SerializableNominal = obj.SerializableNominal;
            IsAbs = obj.IsAbs;
            Upper = obj.Upper;
            Lower = obj.Lower;
            CollationIndex = obj.CollationIndex;
        }

        /// <summary>
        /// <see cref="IDataConsistencyCheck.CheckData()"/>
        /// </summary>
        public void CheckData()
        {
            // An upper limit below the lower one, as judged by JudgeConstant.IsLessThan, raises
            // TimsErrorException E0121300 without changing anything.
            if (JudgeConstant.IsLessThan(Upper, Lower))
            {
                throw new TimsErrorException("E0121300");
            }
        }
        #endregion
    }
}
