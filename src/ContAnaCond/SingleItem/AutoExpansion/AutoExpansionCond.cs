/*
 * Holds the auto-expansion settings: an on/off flag and an effective data range. Each value is
 * kept in a check object that the Check properties hand out, and the XML-serialized bool and int
 * properties read and write it. The check fields are readonly and created once by the field
 * initializers, so Copy changes their contents and never the objects themselves. RecalcCondCheck
 * compares the same two values.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion
{
    /// <summary>
    /// AutoExpansionCondの条件クラス
    /// </summary>
    /// <remarks>
    /// 設定ファイルにシリアライズする為のクラス
    /// </remarks>
    [Serializable]
    public class AutoExpansionCond
    {
        //==================================================
        /// <summary>
        /// 設定ファイルのパス値チェックを行うクラスの取得
        /// </summary>
        /// <value>AutoExpansionFlagCondのチェッククラス</value>
        public CheckBool CheckAutoExpansionFlag { get { return m_CheckAutoExpansionFlag; } }

        /// <summary>
        /// オートエキスパンドを行うか
        /// </summary>
        [XmlElement(ElementName = "AutoExpansionFlag")]
        public bool AutoExpansionFlag
        {
            // Forwarding to the check object keeps the XML value and CheckAutoExpansionFlag.Data
            // as one value.
            get { return m_CheckAutoExpansionFlag.Data; }
            set { m_CheckAutoExpansionFlag.Data = value; }
        }
        //==================================================
        /// <summary>
        /// 設定ファイルのパス値チェックを行うクラスの取得
        /// </summary>
        /// <value>EffectiveDataRangeCondのチェッククラス</value>
        public CheckInt CheckEffectiveDataRange { get { return m_CheckEffectiveDataRange; } }
        
        /// <summary>
        /// 有効データ範囲
        /// </summary>
        [XmlElement(ElementName = "EffectiveDataRange")]
        public int EffectiveDataRange
        {
            // The range is stored in a CheckInt built with 1, 1, 10 and the key Res_Sigma;
            // whatever it does with a value out of bounds happens inside that class.
            get { return m_CheckEffectiveDataRange.Data; }
            set { m_CheckEffectiveDataRange.Data = value; }
        }

        //==================================================

        /// <summary>
        /// オートエキスパンドを行うか
        /// </summary>
        [NonSerialized]
        readonly CheckBool m_CheckAutoExpansionFlag = new CheckBool(false);

        /// <summary>
        /// 有効データ範囲（σ倍数）
        /// </summary>
        [NonSerialized]
        readonly CheckInt m_CheckEffectiveDataRange = new CheckInt(1, 1, 10, "Res_Sigma");

        /// <summary>
        /// AutoExpansionCondのコンストラクタ
        /// </summary>
        public AutoExpansionCond()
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
        /// <param name="obj">コピー元のAutoExpansionCond</param>
        public void Copy(AutoExpansionCond obj)
        {
            // Both values pass through the setters into the readonly check objects, so callers
            // holding those objects see the copy; a null obj throws NullReferenceException.
            this.AutoExpansionFlag = obj.AutoExpansionFlag;
            this.EffectiveDataRange = obj.EffectiveDataRange;
        }

        /// <summary>
        /// 条件が変わったかの判定
        /// </summary>
        /// <param name="obj">比較元のAutoExpansionCond</param>
        /// <returns>条件が変わった場合はTrue、条件が変わっていない場合はfalse</returns>
        public bool RecalcCondCheck(AutoExpansionCond obj)
        {
            // Returns true at the first mismatch; for example, flags false and true give true
            // without comparing the ranges.
            if (this.AutoExpansionFlag != obj.AutoExpansionFlag) { return true; }
            if (this.EffectiveDataRange != obj.EffectiveDataRange) { return true; }
            return false;
        }
    }
}
