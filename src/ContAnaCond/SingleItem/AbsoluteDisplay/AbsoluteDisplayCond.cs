/*
 * Holds one absolute-value display flag, stored in a CheckBool that CheckAbsoluteFlag hands out
 * and that the XML-serialized AbsoluteFlag property reads and writes. Copy and RecalcCondCheck
 * move and compare that single value.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay
{
    /// <summary>
    /// AbsoluteDisplayCondの条件クラス
    /// </summary>
    /// <remarks>
    /// 設定ファイルにシリアライズする為のクラス
    /// </remarks>
    [Serializable]
    public class AbsoluteDisplayCond
    {
        /// <summary>
        /// 設定ファイルのパス値チェックを行うクラスの取得
        /// </summary>
        /// <value>AbsoluteFlagCond用チェッククラス</value>
        public CheckBool CheckAbsoluteFlag { get { return m_CheckAbsoluteFlag; } }

        /// <summary>
        /// 絶対値表示フラグ
        /// </summary>
        [XmlElement(ElementName = "AbsoluteFlag")]
        public bool AbsoluteFlag
        {
            get { return m_CheckAbsoluteFlag.Data; }
            set { m_CheckAbsoluteFlag.Data = value; }
        }

        //==================================================

        /// <summary>
        /// 絶対値表示フラグ
        /// </summary>
        [NonSerialized]
        CheckBool m_CheckAbsoluteFlag = new CheckBool(false);

        /// <summary>
        /// Without this hook, the NonSerialized CheckBool would come back null after runtime
        /// deserialization, because the formatter skips field initializers, and AbsoluteFlag would
        /// then throw.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedAbsoluteDisplayCond(StreamingContext context)
        {
            m_CheckAbsoluteFlag = new CheckBool(false);
        }

        /// <summary>
        /// AbsoluteDisplayCondのコンストラクタ
        /// </summary>
        public AbsoluteDisplayCond()
        {
        }

        /// <summary>
        /// データチェック処理
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// コピーを行うメソッド
        /// </summary>
        /// <param name="obj">コピー元のAbsoluteDisplayCond</param>
        public void Copy(AbsoluteDisplayCond obj)
        {
            // The value is copied into the existing CheckBool, so a reference held from
            // CheckAbsoluteFlag stays valid.
            this.AbsoluteFlag = obj.AbsoluteFlag;
        }

        /// <summary>
        /// 条件が変わったかの判定
        /// </summary>
        /// <param name="obj">比較元のAbsoluteDisplayCond</param>
        /// <returns>条件が変わった場合はTrue、条件が変わっていない場合はfalse</returns>
        public bool RecalcCondCheck(AbsoluteDisplayCond obj)
        {
            // With only one setting, the result is simply whether the two flags differ.
            if (this.AbsoluteFlag != obj.AbsoluteFlag) { return true; }
            return false;
        }
    }
}
