/*
 * Holds the order in which valleys and peaks are judged, kept in a check-value enum wrapper that
 * starts at ValleyPeak. The JudgmentOrder property reads and writes through that wrapper, and XML
 * serialization writes it as JudgmentOrder. The wrapper itself is reached through
 * CheckJudgmentOrder. Copy takes the order from another instance.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley
{
    /// <summary>
    /// ピーク・バレープロパティを保持しているクラス
    /// </summary>
    public class PeakValleyCond
    {
        #region 埋め込みクラス・列挙体
        /// <summary>
        /// 判定順列挙体
        /// </summary>
        public enum E_JudgmentOrder
        {
            /// <summary>谷→山の順</summary>
            [EnumResKey("谷→山の順", "Res_OrderValleyPeak")] ValleyPeak = 0,

            /// <summary>山→谷の順</summary>
            [EnumResKey("山→谷の順", "Res_OrderPeakValley")] PeakValley = 1,
        }
        #endregion

        /// <summary>
        /// 判定順を取得
        /// </summary>
        public CheckEnum<E_JudgmentOrder> CheckJudgmentOrder { get { return moCheckJudgmentOrder; } }

        /// <summary>
        /// 判定順
        /// </summary>
        [XmlElement(ElementName = "JudgmentOrder")]
        public E_JudgmentOrder JudgmentOrder
        {
            // Both accessors go through moCheckJudgmentOrder, so loading from XML sets the
            // wrapper's value and CheckJudgmentOrder sees it.
            get { return moCheckJudgmentOrder.Data; }
            set { moCheckJudgmentOrder.Data = value; }
        }

        [NonSerialized]
        private readonly CheckEnum<E_JudgmentOrder> moCheckJudgmentOrder = new CheckEnum<E_JudgmentOrder>( E_JudgmentOrder.ValleyPeak );

        /// <summary>
        /// ピーク・バレープロパティを保持しているクラス
        /// </summary>
        public PeakValleyCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// データコピー
        /// </summary>
        /// <param name="obj">コピー元データ</param>
        public void Copy( PeakValleyCond obj )
        {
            // Only the order value is copied, and this instance keeps its own wrapper object.
            this.JudgmentOrder = obj.JudgmentOrder;
        }
    }
}
