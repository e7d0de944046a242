/*
 * Holds one polar-coordinate interpolation setting: a mode from E_InterpolationPolarType with an
 * angle A, a radius R and a thin-out count. As in the planar condition, each value property reads
 * and writes the Data of a private checker, which is the only store of that value, and the Check*
 * properties hand out those same checkers. Because the checker fields are NonSerialized, an
 * OnDeserialized callback builds them again after binary deserialization. Copy moves the four
 * values through the setters, and Clone applies Copy to a new instance.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using CheckValue = Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationPolar
{
    /// <summary>
    /// 極座標補間条件のクラス
    /// </summary>
    [Serializable]
    public class InterpolationPolarCond
    {
        /// <summary>
        /// 極座標補間条件の列挙体
        /// </summary>
        public enum E_InterpolationPolarType
        {
            /// <summary>未補間</summary>
            [EnumResKeyAttribute("未補間", "Res_Uninterpolated")]
            Uninterpolated,
            /// <summary>A一定</summary>
            [EnumResKeyAttribute("A一定", "Res_Afixed")]
            Afixed,
            /// <summary>R一定</summary>
            [EnumResKeyAttribute("R一定", "Res_Rfixed")]
            Rfixed,
            /// <summary>間引き</summary>
            [EnumResKeyAttribute("間引き", "Res_ThinOut")]
            ThinOut,
        }

        /// <summary>
        /// 極座標補間条件チェッククラスを取得します。
        /// </summary>
        /// <value>The check type.</value>
        public CheckValue.CheckEnum<E_InterpolationPolarType> CheckType
        {
            // Returns the live checker behind Type, so changes made through it are what Type then
            // reports.
            get { return moCheckType; }
        }
        /// <summary>
        /// 極座標補間条件を取得または設定します。
        /// </summary>
        /// <value>The type.</value>
        [System.Xml.Serialization.XmlElement(Namespace = "InterpolationPolarCond", ElementName = "Type")]
        public E_InterpolationPolarType Type
        {
            // The checker is built with Afixed rather than Uninterpolated, so a new polar
            // condition starts in A-fixed mode, unlike the planar one.
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }

        /// <summary>
        /// 極座標補間Aチェッククラスを取得します。
        /// </summary>
        /// <value>極座標補間Aチェッククラス</value>
        public Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckA
        {
            get { return moCheckA; }
        }
        /// <summary>
        /// 極座標補間Aを取得または設定します（単位は[rad]）。
        /// </summary>
        /// <value>极坐标插补器A</value>
        [System.Xml.Serialization.XmlElement(ElementName = "A")]
        public double A
        {
            // The A checker is constructed from UnitChangeFunction.DegreeToRadian(1.0d). Any
            // change to that argument should stay in the same form, and it must be made both in
            // the field initializer and in OnDeserializedMethod.
            get { return moCheckA.Data; }
            set { moCheckA.Data = value; }
        }

        /// <summary>
        /// 極座標補間Rチェッククラスを取得します。
        /// </summary>
        /// <value>極座標補間Rチェッククラス</value>
        public Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckR
        {
            get { return moCheckR; }
        }
        /// <summary>
        /// 極座標補間Rを取得または設定します（単位は[㎜]）。
        /// </summary>
        /// <value>极坐标插补器R</value>
        [System.Xml.Serialization.XmlElement(ElementName = "R")]
        public double R
        {
            // R uses the same dimension checker class, built with 1000, as X and Z in the planar
            // interpolation condition.
            get { return moCheckR.Data; }
            set { moCheckR.Data = value; }
        }

        /// <summary>
        /// 極座標補間間引き数チェッククラスを取得します。
        /// </summary>
        /// <value>極座標補間間引き数チェッククラス</value>
        public CheckInt CheckThinOut
        {
            get { return moCheckThinOut; }
        }
        /// <summary>
        /// 極座標補間間引き数を取得または設定します。
        /// </summary>
        /// <value>极坐标插补器间隔数据</value>
        [System.Xml.Serialization.XmlElement(ElementName = "ThinOut")]
        public int ThinOut
        {
            // The value lives only in moCheckThinOut, whose arguments 2, 2, 100 and null must stay
            // the same in the field initializer and in OnDeserializedMethod.
            get { return moCheckThinOut.Data; }
            set { moCheckThinOut.Data = value; }
        }

        /// <summary>極座標補間条件チェッククラス</summary>
        [NonSerialized]
        private CheckValue.CheckEnum<E_InterpolationPolarType> moCheckType
                                          = new CheckValue.CheckEnum<E_InterpolationPolarType>(E_InterpolationPolarType.Afixed);
        /// <summary>極座標補間Aチェッククラス</summary>
        [NonSerialized]
        private Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckA
                                          = new Tims.ContAna.ContAnaCheckValue.Angle.CheckDoubleAngle0ToPlus180(UnitChangeFunction.DegreeToRadian(1.0d));
        /// <summary>極座標補間Rチェッククラス</summary>
        [NonSerialized]
        private Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckR
                                          = new Tims.ContAna.ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(1000);
        /// <summary>極座標補間間引き数チェッククラス</summary>
        [NonSerialized]
        private CheckValue.CheckInt moCheckThinOut
                                          = new CheckValue.CheckInt(2, 2, 100, null);

        /// <summary>
        /// The checkers are not serialized; after binary deserialization they are built again with
        /// their starting values.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // These four constructions repeat the field initializers one for one, so a
            // deserialized object and a new one start the same. Any change to an initializer has
            // to be copied here, or the two paths will give different starting checkers.
            moCheckType = new CheckValue.CheckEnum<E_InterpolationPolarType>(E_InterpolationPolarType.Afixed);
            moCheckA = new Tims.ContAna.ContAnaCheckValue.Angle.CheckDoubleAngle0ToPlus180(UnitChangeFunction.DegreeToRadian(1.0d));
            moCheckR = new Tims.ContAna.ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(1000);
            moCheckThinOut = new CheckValue.CheckInt(2, 2, 100, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolationPolarCond"/> class.
        /// </summary>
        public InterpolationPolarCond()
        {
        }

        public void CheckData()
        {
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        public void Copy(InterpolationPolarCond obj)
        {
            // Values pass through this instance's setters into its own checkers. A null obj throws
            // at this line, before anything is assigned.
            Type = obj.Type;
            A = obj.A;
            R = obj.R;
            ThinOut = obj.ThinOut;
        }

        /// <summary>
        /// データのクローンを生成する
        /// </summary>
        public InterpolationPolarCond Clone()
        {
            // The new instance gets fresh checkers from its initializers, and Copy then fills in
            // Type, A, R and ThinOut, so the clone shares no checker with the source.
            InterpolationPolarCond lol_InterpolationPolarCond = new InterpolationPolarCond();
            lol_InterpolationPolarCond.Copy(this);
            return lol_InterpolationPolarCond;
        }
    }
}
