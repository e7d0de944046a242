/*
 * Holds one angle-range setting: a range type and an optional angle, each kept inside a check
 * wrapper that the public properties read and write through. A fresh instance starts with
 * AngleRangeAuto and an option angle of 0 held in a CheckDoubleAngleMinus360ToPlus360. A static
 * Default instance backs NewDefault, which hands out a copy, and SaveDefault, which overwrites it,
 * so values saved once become the starting point of every later NewDefault call.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange
{
    /// <summary>
    /// 角度範囲
    /// </summary>
    [Serializable()]
    public class AngleRangeCond
    {
        /// <summary>
        /// 角度範囲確認
        /// </summary>
        public CheckEnum<E_AngleRangeType> CheckType
        {
            get { return moCheckType; }
        }

        /// <summary>
        /// 角度範囲タイプ
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "AngleRangeCond", ElementName = "Type")]
        public E_AngleRangeType Type
        {
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }

        /// <summary>
        /// オプション角度確認
        /// </summary>
        public CheckDoubleContAna CheckOptionAngle
        {
            get { return moCheckOptionAngle; }
        }
        /// <summary>
        /// オプション角度
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "OptionAngle")]
        public double OptionAngle
        {
            get { return moCheckOptionAngle.Data; }
            set { moCheckOptionAngle.Data = value; }
        }

        #region Member 

        /// <summary>
        /// The wrappers are excluded from binary serialization, while XML serialization goes
        /// through the Type and OptionAngle properties instead.
        /// </summary>
        [NonSerialized]
        CheckEnum<E_AngleRangeType> moCheckType = new CheckEnum<E_AngleRangeType>(E_AngleRangeType.AngleRangeAuto);

        [NonSerialized]
        CheckDoubleContAna moCheckOptionAngle = new CheckDoubleAngleMinus360ToPlus360(0);

        /// <summary>
        /// Without this the two NonSerialized fields would be null after binary deserialization and
        /// every property access would fail; the values come back as Auto and 0 because the wrapped
        /// data itself was not stored.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            moCheckType = new CheckEnum<E_AngleRangeType>(E_AngleRangeType.AngleRangeAuto);
            moCheckOptionAngle = new CheckDoubleAngleMinus360ToPlus360(0);
        }

        //--作成したものをデフォルトとして保存式
        static readonly AngleRangeCond Default = new AngleRangeCond();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AngleRangeCond()
        {
        }

        /// <summary>
        /// 整合性判定
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// 角度範囲条件をコピー
        /// </summary>
        public void Copy(AngleRangeCond obj)
        {
            // Copy goes through the setters, so the values land in this instance's own wrappers
            // and nothing is shared with obj.
            Type = obj.Type;
            OptionAngle = obj.OptionAngle;
        }

        /// <summary>
        /// 角度範囲条件をコピー
        /// </summary>
        /// <returns></returns>
        public AngleRangeCond Clone()
        {
            AngleRangeCond oReturn = new AngleRangeCond();
            oReturn.Copy(this);
            return oReturn;
        }

        /// <summary>
        /// デフォルト値取得
        /// </summary>
        /// <returns>デフォルト値</returns>
        public static AngleRangeCond NewDefault()
        {
            // Returns a copy so that a caller editing the result does not change the stored
            // Default.
            return Default.Clone();
        }

        /// <summary>
        /// 指定データをデフォルトとして保存
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared static Default, so every later NewDefault call in the process
            // starts from this instance's values.
            Default.Copy(this);
        }

        /// <summary>
        /// 角度範囲の種類
        /// </summary>
        public enum E_AngleRangeType
        {
            /// <summary>
            /// 自動(-360～+360)
            /// </summary>
            [EnumResKeyAttribute("自動", "Res_AngleRangeAuto")]
            AngleRangeAuto,
            /// <summary>
            /// なし(0～+-360)
            /// </summary>
            [EnumResKeyAttribute("なし", "Res_AngleRangeNone")]
            AngleRangeNone,
            /// <summary>
            /// -360(0～-360)
            /// </summary>
            [EnumResKeyAttribute("-360", "Res_AngleRangeMinus360")]
            AngleRangeMinus360,
            /// <summary>
            /// +360(0～+360)
            /// </summary>
            [EnumResKeyAttribute("+360", "Res_AngleRangePlus360")]
            AngleRangePlus,
            /// <summary>
            /// 任意値
            /// </summary>
            [EnumResKeyAttribute("任意値", "Res_OptionalValue")]
            AngleRangeOption,
        }
    }

}
