/*
 * Holds the λs filter type, Spline or RSpline, and can report whether it differs from another
 * condition. The chosen value sits inside a CheckEnum checker that starts at Spline. The Type
 * property forwards to the checker's Data, and that value is written to XML as element Type in
 * namespace LambdaSFilterTypeCond.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterType
{
    /// <summary>
    /// λsフィルタ種類条件
    /// </summary>
    [Serializable()]
    public class LambdaSFilterTypeCond
    {

        #region 定義

        /// <summary>
        /// ラムダｓフィルタのタイプ
        /// </summary>
        public enum E_LambdaSFilterType
        {
            /// <summary>
            /// Enum members are written to XML by name, so renaming Spline or RSpline stops saved
            /// files from loading. The attribute pairs each member with a label and a resource key.
            /// </summary>
            [Attributes.EnumResKeyAttribute("スプライン", "Res_Spline")]
            Spline = 0,
             
            [Attributes.EnumResKeyAttribute("ロバスト（スプライン）", "Res_RobustSpline")]
            RSpline = 1
        }

        #endregion //定義

        #region メンバ

        /// <summary>
        /// ラムダｓフィルタのタイプ (Check用)
        /// </summary>
        [NonSerialized]
        readonly CheckEnum<E_LambdaSFilterType> moCheckType = new CheckEnum<E_LambdaSFilterType>(E_LambdaSFilterType.Spline);


        #endregion //メンバ

        #region プロパティ

        /// <summary>
        /// ラムダｓフィルタのタイプ (Check用)
        /// </summary>
        public CheckEnum<E_LambdaSFilterType> CheckType
        {
            get { return moCheckType; }
        }

        /// <summary>
        /// ラムダｓフィルタのタイプ
        /// </summary>
        [XmlElement(ElementName = "Type", Namespace = "LambdaSFilterTypeCond")]
        public E_LambdaSFilterType Type
        {
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }

        #endregion //プロパティ

        #region メソッド

        /// <summary>
        /// 不正値チェック
        /// </summary>
        public void CheckData()
        {

        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(LambdaSFilterTypeCond obj)
        {
            // Copies only the type, through the setter. A null obj throws NullReferenceException.
            Type = obj.Type;
        }

        public bool RecalcCondCheck(LambdaSFilterTypeCond obj)
        {
            // Returns true when the two types differ and false when they are equal. Type is the
            // only value compared.
            if (Type != obj.Type)
            { return true; }

            return false;
        }

        #endregion //メソッド
    }
}
