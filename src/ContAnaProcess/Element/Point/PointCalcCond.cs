/*
 * Wraps a single point-direction calculation condition and passes validation, copying and the
 * recalculation check on to it. The public property carries the XML element used for XML
 * serialization. The backing field is created with a default instance, so the delegating methods
 * have an object to call before anything is assigned.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointDirectionCalc;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    /// <summary>
    /// 座標計測条件設定クラス
    /// </summary>
    [Serializable]
    public class PointCalcCond
    {
        /// <summary>
        /// 点方向計算条件設定
        /// </summary>
        [XmlElement(ElementName = "PointDirectionCalcCond")]
        public PointDirectionCalcCond PointDirectionCalcCond
        {
            get { return moPointDirectionCalcCond; }
            set { moPointDirectionCalcCond = value; }
        }

        /// <summary>
        /// 点方向計算条件設定
        /// </summary>
        [NonSerialized]
        private PointDirectionCalcCond moPointDirectionCalcCond = new PointDirectionCalcCond();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointCalcCond() { }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            // Validation is left entirely to the inner condition, and any exception it throws
            // reaches the caller.
            this.PointDirectionCalcCond.CheckData();
        }

        /// <summary>
        /// Objectコピー
        /// </summary>
        /// <param name="obj">コピー対象</param>
        public void Copy(PointCalcCond obj)
        {
            // Values are copied into this instance's existing inner condition; the source's inner
            // object is not taken over.
            this.PointDirectionCalcCond.Copy(obj.PointDirectionCalcCond);
        }

        /// <summary>
        /// 再計算の必要性判定
        /// </summary>
        /// <param name="obj">比較Object</param>
        /// <returns>true:再計算の必要性有り、false:再計算の必要性無し</returns>
        public bool RecalcCondCheck(PointCalcCond obj)
        {
            // The result is true only when the inner condition reports that the difference needs a
            // recalculation.
            if (this.PointDirectionCalcCond.RecalcCondCheck(obj.PointDirectionCalcCond))
            {
                return true;
            }

            return false;
        }
    }
}
