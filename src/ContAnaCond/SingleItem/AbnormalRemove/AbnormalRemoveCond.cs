/*
 * Holds the settings for removing abnormal points: an on/off flag and an effective data range.
 * Each value lives inside a check object, which CheckAbnormalRemoveFlag and
 * CheckEffectiveDataRange hand out. The public bool and int properties only forward to those
 * objects' Data, so the XML settings file and code that uses the check objects see the same value.
 * Copy takes both values from another instance, and RecalcCondCheck compares both to report
 * whether the conditions changed.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove
{
    /// <summary>
    /// AbnormalRemoveCondの条件クラス
    /// </summary>
    /// <remarks>
    /// 設定ファイルにシリアライズする為のクラス
    /// </remarks>
    [Serializable]
    public class AbnormalRemoveCond
    {
        //==================================================
        /// <summary>
        /// 設定ファイルのパス値チェックを行うクラスの取得
        /// </summary>
        /// <value>AbnormalRemoveFlagCondのチェッククラス</value>
        public CheckBool CheckAbnormalRemoveFlag { get { return m_CheckAbnormalRemoveFlag; } }

        /// <summary>
        /// 異常点除去を行うか
        /// </summary>
        [XmlElement(ElementName = "AbnormalRemoveFlag")]
        public bool AbnormalRemoveFlag
        {
            // The flag has no field of its own, so the XML element and
            // CheckAbnormalRemoveFlag.Data are always the same value.
            get { return m_CheckAbnormalRemoveFlag.Data; }
            set { m_CheckAbnormalRemoveFlag.Data = value; }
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
            get { return m_CheckEffectiveDataRange.Data; }
            set { m_CheckEffectiveDataRange.Data = value; }
        }

        //==================================================

        /// <summary>
        /// 異常点除去を行うか
        /// </summary>
        [NonSerialized]
        CheckBool m_CheckAbnormalRemoveFlag = new CheckBool(false);

        /// <summary>
        /// 有効データ範囲（σ倍数）
        /// </summary>
        [NonSerialized]
        CheckInt m_CheckEffectiveDataRange = new CheckInt(1, 1, 10, "Res_Sigma");

        /// <summary>
        /// The runtime formatter does not restore NonSerialized fields and does not run field
        /// initializers, so without this hook both check objects would be null and every property
        /// would throw. The hook rebuilds them with the same arguments as the initializers, so this
        /// path yields freshly constructed check objects.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedAbnormalRemoveCond(StreamingContext context)
        {
            m_CheckAbnormalRemoveFlag = new CheckBool(false);
            m_CheckEffectiveDataRange = new CheckInt(1, 1, 10, "Res_Sigma");
        }

        /// <summary>
        /// AbnormalRemoveCondのコンストラクタ
        /// </summary>
        public AbnormalRemoveCond()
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
        /// <param name="obj">コピー元のAbnormalRemoveCond</param>
        public void Copy(AbnormalRemoveCond obj)
        {
            // The values go through the setters into this object's existing check objects instead
            // of replacing them, so references already taken from the Check properties see the new
            // values. A null obj throws NullReferenceException.
            this.AbnormalRemoveFlag = obj.AbnormalRemoveFlag;
            this.EffectiveDataRange = obj.EffectiveDataRange;
        }

        /// <summary>
        /// 条件が変わったかの判定
        /// </summary>
        /// <param name="obj">比較元のAbnormalRemoveCond</param>
        /// <returns>条件が変わった場合はTrue、条件が変わっていない場合はfalse</returns>
        public bool RecalcCondCheck(AbnormalRemoveCond obj)
        {
            // Returns true at the first setting that differs. For example, an equal flag with a
            // range of 3 against 2 passes this test and returns true at the next one; only when
            // both settings match is the result false.
            if (this.AbnormalRemoveFlag != obj.AbnormalRemoveFlag) { return true; }
            if (this.EffectiveDataRange != obj.EffectiveDataRange) { return true; }
            return false;
        }
    }
}
