/*
 * Holds the settings for producing interpolation data: a mode (fixed X, fixed Z, automatic X/Z
 * switching or thinning out), the X and Z pitches and a thin-out count. Each value lives in a
 * private check object, and a public property reads and writes that object's Data, so XML
 * serialization sees plain values while callers can reach the check objects through the Check
 * properties. A shared static instance holds the default values; SaveDefault updates it and
 * NewDefault hands out copies of it.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData
{
    [Serializable]
    public class InterpolationDataCond
    {
        ///<summary>補間データ種別</summary>
        public enum E_InterpolationDataType
        {
            [EnumResKey("X一定", "Res_Xfixed")]
            Xfixed = 0,
            [EnumResKey("Z一定", "Res_Zfixed")]
            Zfixed,
            [EnumResKey("X/Z自動切換え", "Res_XZauto")]
            XZauto,
            [EnumResKey("間引き", "Res_ThinOut")]
            ThinOut,
        }

        //補間データタイプ
        public CheckEnum<E_InterpolationDataType> CheckType { get { return moCheckType; } }
        /// <summary>
        /// Marked NonSerialized so the check object itself stays out of serialized output; the Type
        /// property carries its value instead.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_InterpolationDataType> moCheckType
            = new CheckEnum<E_InterpolationDataType>(E_InterpolationDataType.Xfixed);

        /// <summary>
        /// Only the mode element is placed in its own XML namespace; X, Z and ThinOut use the
        /// default one.
        /// </summary>
        [XmlElement(Namespace = "InterpolationDataCond", ElementName = "Type")]
        public E_InterpolationDataType Type { get { return moCheckType.Data; } set { moCheckType.Data = value; } }

        //X一定でのX座標のピッチ
        public CheckDoubleContAna CheckX { get { return moCheckX; } }
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckX
            = new CheckDoubleDimensionGreater0ToPlusLimit(1000);

        [XmlElement(ElementName = "X")]
        public double X { get { return moCheckX.Data; } set { moCheckX.Data = value; } }
        
        //Z一定でのZ座標のピッチ
        public CheckDoubleContAna CheckZ { get { return moCheckZ; } }
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckZ
            = new CheckDoubleDimensionGreater0ToPlusLimit(1000);

        [XmlElement(ElementName = "Z")]
        public double Z { get { return moCheckZ.Data; } set { moCheckZ.Data = value; } }

        //間引き数
        public CheckInt CheckThinOut { get { return moCheckThinOut; } }
        [NonSerialized]
        private readonly CheckInt moCheckThinOut
            = new CheckInt(2, 2, 100, null);

        [XmlElement(ElementName = "ThinOut")]
        public int ThinOut { get { return moCheckThinOut.Data; } set { moCheckThinOut.Data = value; } }


        //既定値
        private static readonly InterpolationDataCond Default = new InterpolationDataCond();

        public InterpolationDataCond()
        {
        }

        /// <summary>
        /// データチェック　ログ書かない
        /// </summary>
        public void CheckData()
        {
            // 特になし
        }


        /// <summary>
        /// オブジェクト'値'をコピー
        /// </summary>
        public void Copy(InterpolationDataCond obj)
        {
            // Copy assigns through the properties, so each value goes through this instance's own
            // check objects' Data setters; the readonly check objects are never replaced or shared
            // with the source.
            this.Type        = obj.Type;

            this.X           = obj.X;
            this.Z           = obj.Z;

            this.ThinOut     = obj.ThinOut;
        }

        /// <summary>
        /// インスタンス複製
        /// </summary>
        public InterpolationDataCond Clone()
        {
            // The clone gets its own check objects from the constructor, then takes this
            // instance's values.
            InterpolationDataCond clone = new InterpolationDataCond();
            clone.Copy(this);
            return clone;
        }

        /// <summary>
        /// 既定値の設定
        /// </summary>
        public void SaveDefault()
        {
            // Writes this instance's values into the shared default, so every later NewDefault
            // call starts from them.
            Default.Copy(this);
        }

        /// <summary>
        /// 新しい既定値のインスタンスを生成
        /// </summary>
        public static InterpolationDataCond NewDefault()
        {
            // Returns a copy, so callers can change the result without altering the stored
            // default.
            return Default.Clone();
        }


    }
}
