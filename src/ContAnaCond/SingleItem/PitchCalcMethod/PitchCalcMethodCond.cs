/*
 * Holds the pitch calculation method, least squares or minimal zone, inside a CheckEnum and
 * exposes it as the XML element Type.
 */
using System;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PitchCalcMethod
{
    /// <summary>
    /// 拡大器ピッチ計算法条件
    /// </summary>
    [Serializable]
    public class PitchCalcMethodCond
    {
        /// <summary>
        /// This field is excluded from binary serialization, and the chosen method is written
        /// through Type instead. It is constructed with LeastSquare.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_PitchCalcType> moCheckType = new CheckEnum<E_PitchCalcType>(E_PitchCalcType.LeastSquare);
        public CheckEnum<E_PitchCalcType> CheckType
        {
            get { return moCheckType; }
        }
        [System.Xml.Serialization.XmlElement(Namespace = "PitchCalcMethodCond", ElementName = "Type")]
        public E_PitchCalcType Type
        {
            // Type reads and writes moCheckType.Data, so Type and CheckType always reflect the
            // same stored value.
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }
        /// <summary>
        /// 拡大器ピッチ計算Type
        /// </summary>
        public enum E_PitchCalcType
        {
            #region EnumResKey属性
            /// <summary>
            /// 最小二乗法
            /// </summary>
            [EnumResKeyAttribute("最小二乗法", "Res_LeastSquare")]
            LeastSquare,

            /// <summary>
            /// 最小領域法
            /// </summary>
            [EnumResKeyAttribute("最小領域法", "Res_MinimalZone")]
            MinimalZone,       
            #endregion EnumResKey属性

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PitchCalcMethodCond()
            : base()
        {
        }
        public void CheckData()
        {
        }
        public void Copy(PitchCalcMethodCond obj)
        {
            // Copies only the method, and the assignment goes through the CheckEnum setter.
            Type = obj.Type;
        }
    }
}
