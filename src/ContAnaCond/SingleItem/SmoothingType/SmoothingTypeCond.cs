/*
 * Holds the smoothing-type choice of a single-item condition. The value lives inside a CheckEnum
 * wrapper, so one object serves both XML persistence through Type and setting checks through
 * CheckType. Copy takes the choice from another instance, and RecalcCondCheck compares two
 * instances to decide whether a recalculation is needed.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType
{
    /// <summary>
    /// スムージングの種類
    /// </summary>
    [Serializable]
    public class SmoothingTypeCond
    {
        #region Enum
        /// <summary>
        /// ユーザーズ条件 : 単項目条件
        /// 「スムージングの種類」の種類を表す列挙値
        /// </summary>
        public enum E_SmoothingType
        {
            [EnumResKey("移動平均", "Res_MovingAverage")]
            MovingAverage,

            [EnumResKey("メディアン", "Res_Median")]
            Median
        }
        #endregion

        #region Property
        /// <summary>
        /// 設定内容チェック用：スムージングの種類
        /// </summary>
        public CheckEnum<E_SmoothingType> CheckType
        {
            get { return this.moCheckType; }
        }

        /// <summary>
        /// ユーザーズ条件 : 単項目条件 : スムージングの種類
        /// </summary>
        [XmlElement(Namespace = "SmoothingTypeCond", ElementName = "Type")]
        public E_SmoothingType Type
        {
            // Type stores no value of its own: both accessors go through moCheckType.Data, so the
            // value written to the Type XML element and the value being checked are always the
            // same.
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }
        #endregion

        #region Field
        /// <summary>設定内容チェック用変数：スムージングの種類</summary>
        [NonSerialized]
        private readonly CheckEnum<E_SmoothingType> moCheckType = new CheckEnum<E_SmoothingType>(E_SmoothingType.MovingAverage);
        #endregion

        #region Method
        /// <summary>
        /// 検査結果が求まるかチェックを行う。
        /// </summary>
        public void CheckData()
        {
            // なし
        }

        /// <summary>
        /// オブジェクトの値をコピーする。
        /// </summary>
        /// <param name="obj">値コピー対象のオブジェクト</param>
        public void Copy(SmoothingTypeCond obj)
        {
            // Only Type is copied, through its setter, so the wrapper's Data receives the new
            // value; a null obj throws NullReferenceException on the read.
            this.Type = obj.Type;
        }

        /// <summary>
        /// 再演算が必要かチェックする
        /// </summary>
        /// <param name="obj">比較対象のオブジェクト</param>
        /// <returns>チェック結果</returns>
        public bool RecalcCondCheck(SmoothingTypeCond obj)
        {
            // Any difference in Type calls for a recalculation. For example, MovingAverage
            // compared with Median returns true, while Median compared with Median falls through
            // to false.
            if (this.Type != obj.Type)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
