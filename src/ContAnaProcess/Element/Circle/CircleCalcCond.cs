/*
 * Bundles five sub-conditions for circle calculation: geometry, calculation method, outlier
 * removal, max/min and auto expansion. Validation, copying and change detection are applied to all
 * five in that fixed order. Each sub-condition sits in a field marked NonSerialized, so runtime
 * serialization skips it, while its public property carries an XmlElement name, so XML
 * serialization still writes and reads it.
 */
using System;
using System.Xml.Serialization;



namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
    /// <summary>
    /// 円演算条件
    /// </summary>
    [Serializable()]
    public class CircleCalcCond
    {

        /// <summary>
        /// 円幾何条件
        /// </summary>
        [NonSerialized()]
        private ContAna.ContAnaCond.SingleItem.CircleGeometric.CircleGeometricCond moCircleGeometricCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric.CircleGeometricCond();
        /// <summary>
        /// 円幾何条件
        /// </summary>
        [XmlElement(ElementName = "CircleGeometricCond")]
        public ContAna.ContAnaCond.SingleItem.CircleGeometric.CircleGeometricCond CircleGeometricCond
        {
            // Every field starts as a new default instance, so a freshly constructed object never
            // returns null here; XML deserialization can replace the instance through the setter.
            get
            {
                return this.moCircleGeometricCond;
            }
            // The setter accepts any instance, including null; a null here makes CheckData, Copy
            // and RecalcCondCheck throw, since each dereferences every sub-condition without a
            // check.
            set
            {
                this.moCircleGeometricCond = value;
            }
        }


        /// <summary>
        /// 円演算方法条件
        /// </summary>
        [NonSerialized()]
        private ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CircleCalcMethodCond moCircleCalcMethodCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CircleCalcMethodCond();
        /// <summary>
        /// 円演算方法条件
        /// </summary>
        [XmlElement(ElementName = "CircleCalcMethodCond")]
        public ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CircleCalcMethodCond CircleCalcMethodCond
        {
            get
            {
                return this.moCircleCalcMethodCond;
            }
            set
            {
                this.moCircleCalcMethodCond = value;
            }
        }


        /// <summary>
        /// 異常値削除
        /// </summary>
        [NonSerialized()]
        private ContAna.ContAnaCond.SingleItem.AbnormalRemove.AbnormalRemoveCond moAbnormalRemoveCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.AbnormalRemoveCond();
        /// <summary>
        /// 異常値削除
        /// </summary>
        [XmlElement(ElementName = "AbnormalRemoveCond")]
        public ContAna.ContAnaCond.SingleItem.AbnormalRemove.AbnormalRemoveCond AbnormalRemoveCond
        {
            get
            {
                return this.moAbnormalRemoveCond;
            }
            set
            {
                this.moAbnormalRemoveCond = value;
            }
        }




        /// <summary>
        /// 最大最小値
        /// </summary>
        [NonSerialized()]
        private ContAna.ContAnaCond.SingleItem.MaxMin.MaxMinCond moMaxMinCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.MaxMinCond();
        /// <summary>
        /// 最大最小値
        /// </summary>
        [XmlElement(ElementName = "MaxMinCond")]
        public ContAna.ContAnaCond.SingleItem.MaxMin.MaxMinCond MaxMinCond
        {
            get
            {
                return this.moMaxMinCond;
            }
            set
            {
                this.moMaxMinCond = value;
            }
        }


        /// <summary>
        /// 自動拡張
        /// </summary>
        [NonSerialized()]
        private ContAna.ContAnaCond.SingleItem.AutoExpansion.AutoExpansionCond moAutoExpansionCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.AutoExpansionCond();
        /// <summary>
        /// 自動拡張
        /// </summary>
        [XmlElement(ElementName = "AutoExpansionCond")]
        public ContAna.ContAnaCond.SingleItem.AutoExpansion.AutoExpansionCond AutoExpansionCond
        {
            get
            {
                return this.moAutoExpansionCond;
            }
            set
            {
                this.moAutoExpansionCond = value;
            }
        }




        /// <summary>
        /// 初期化
        /// </summary>
        public CircleCalcCond()
        {
        }


        /// <summary>
        /// 初期化チェック
        /// </summary>
        public void CheckData()
        {
            // Validates the sub-conditions in declaration order; an exception from one stops the
            // remaining ones from being checked.
            this.CircleGeometricCond.CheckData();
            this.CircleCalcMethodCond.CheckData();
            this.AbnormalRemoveCond.CheckData();
            this.MaxMinCond.CheckData();
            this.AutoExpansionCond.CheckData();
        }


        /// <summary>
        /// 複製
        /// </summary>
        /// <param name="obj">複製元</param>
        public void Copy(CircleCalcCond obj)
        {
            // Calls Copy on this object's existing sub-condition instances rather than assigning
            // obj's instances, so these references are never shared between the two objects; a
            // null obj throws NullReferenceException at the first line.
            this.CircleGeometricCond.Copy(obj.CircleGeometricCond);
            this.CircleCalcMethodCond.Copy(obj.CircleCalcMethodCond);
            this.AbnormalRemoveCond.Copy(obj.AbnormalRemoveCond);
            this.MaxMinCond.Copy(obj.MaxMinCond);
            this.AutoExpansionCond.Copy(obj.AutoExpansionCond);
        }


        /// <summary>
        /// 再演算条件をチェック
        /// </summary>
        /// <param name="obj">元になるコンディション</param>
        /// <returns>再演算条件変更の有無</returns>
        public bool RecalcCondCheck(CircleCalcCond obj)
        {
            // Returns true as soon as any sub-condition reports a change and skips the checks
            // after it; false means none of the five reported one. Example: a change only in the
            // max/min condition returns true at the fourth check without consulting auto
            // expansion.
            if (this.CircleGeometricCond.RecalcCondCheck(obj.CircleGeometricCond))
            {
                return true;
            }
            if (this.CircleCalcMethodCond.RecalcCondCheck(obj.CircleCalcMethodCond))
            {
                return true;
            }
            if (this.AbnormalRemoveCond.RecalcCondCheck(obj.AbnormalRemoveCond))
            {
                return true;
            }
            if (this.MaxMinCond.RecalcCondCheck(obj.MaxMinCond))
            {
                return true;
            }
            if (this.AutoExpansionCond.RecalcCondCheck(obj.AutoExpansionCond))
            {
                return true;
            }
            return false;
        }
    }
}
