/*
 * Holds one effective-range double in a checker created as CheckDoubleDimensionGreater0ToPlusLimit
 * with a fixed argument but stored and exposed under the CheckDoubleContAna type. The
 * EffectiveRange property reads and writes that checker's Data and is saved as an EffectiveRange
 * element, and Copy moves the value from one instance to another.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EffectiveRange
{
    /// <summary>
    /// 有効範囲条件クラス
    /// </summary>
    [Serializable]
    public class EffectiveRangeCond
    {
        /// <summary>有効範囲のチェッククラス</summary>
        public Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckEffectiveRange
        {
            get { return moCheckEffectiveRange; }
        }
        /// <summary>有効範囲</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "EffectiveRange")]
        public double EffectiveRange
        {
            get { return moCheckEffectiveRange.Data; }
            set { moCheckEffectiveRange.Data = value; }
        }

        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckEffectiveRange = new CheckDoubleDimensionGreater0ToPlusLimit(10000.0);

        /// <summary>コンストラクタ</summary>
        public EffectiveRangeCond()
        {
        }

        /// <summary>値のチェック</summary>
        public void CheckData()
        {
        }

        /// <summary>引数で参照される条件をこのインスタンスにコピーする。</summary>
        /// <param name="obj">コピー元の条件クラスインスタンス</param>
        public void Copy(EffectiveRangeCond obj)
        {
            // The value goes through the setter, so it lands in this instance's own checker rather
            // than replacing the checker object.
            this.EffectiveRange = obj.EffectiveRange;
        }
    }
}
