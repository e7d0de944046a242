/*
 * Holds one shape-composition pattern choice so it can be saved and copied. The value has no field
 * of its own. It lives inside a CheckEnum checker that starts at PatternReset. PatternType reads
 * and writes that checker's Data, so CheckPatternType and the saved XML value always show the same
 * value.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCompositionPattern
{
    /// <summary>
    /// 形状合成パターン条件クラス
    /// </summary>
    [Serializable()]
    public class FormCompositionPatternCond
    {
        #region 形状合成タイプ定義

        /// <summary>
        /// 形状合成タイプ
        /// </summary>
        public enum E_FormCompositionPatternType
        {
            /// <summary>
            /// Each member carries a Japanese label and a resource key. XmlSerializer writes enum
            /// values by member name, so renaming a member stops saved PatternType values from
            /// loading.
            /// </summary>
            [Attributes.EnumResKeyAttribute("パターン解除", "Res_PatternReset")]
            PatternReset = 0,

            [Attributes.EnumResKeyAttribute("パターン1", "Res_Pattern1")]
            Pattern1 = 1,

            [Attributes.EnumResKeyAttribute("パターン2", "Res_Pattern2")]
            Pattern2 = 2,

            [Attributes.EnumResKeyAttribute("パターン3", "Res_Pattern3")]
            Pattern3 = 3,

            [Attributes.EnumResKeyAttribute("パターン4", "Res_Pattern4")]
            Pattern4 = 4,
        }

        #endregion 形状合成タイプ定義

        #region メンバ

        /// <summary>
        /// 形状合成タイプチェック用
        /// </summary>
        [NonSerialized]
        readonly CheckEnum<E_FormCompositionPatternType> moCheckPatternType = new CheckEnum<E_FormCompositionPatternType>(E_FormCompositionPatternType.PatternReset);

        #endregion メンバ

        #region プロパティ

        /// <summary>
        /// 形状合成タイプチェック用
        /// </summary>
        public CheckEnum<E_FormCompositionPatternType> CheckPatternType
        {
            get { return moCheckPatternType; }
        }

        /// <summary>
        /// 形状合成タイプ
        /// </summary>
        [XmlElement(ElementName = "PatternType", Namespace = "FormCompositionPatternCond")]
        public E_FormCompositionPatternType PatternType
        {
            // The element name and namespace set on this property fix its XML shape. Changing
            // either one stops existing files from filling it.
            get { return moCheckPatternType.Data; }
            set { moCheckPatternType.Data = value; }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// 不正値チェック
        /// </summary>
        public void CheckData()
        {
        }

        public void Copy(FormCompositionPatternCond obj)
        {
            // Copies only PatternType, through the setter into this object's own checker. A null
            // obj throws NullReferenceException.
            PatternType = obj.PatternType;
        }

        #endregion メソッド
    }
}
