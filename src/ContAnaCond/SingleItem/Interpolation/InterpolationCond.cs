/*
 * Holds one interpolation setting: a mode taken from E_InterpolationType together with X, Z and
 * thin-out values. Each public value property reads and writes the Data of a private checker
 * object, so the checkers are the only place the values live, and the Check* properties hand out
 * those same checker objects. The XmlElement attributes mark the value properties for XML output,
 * while the checker fields are marked NonSerialized. Copy moves the four values through the
 * setters, and Clone builds a fresh instance and copies into it.
 */
using System;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using CheckValue = Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation
{
    /// <summary>
    /// 補間条件のクラス
    /// </summary>
    [Serializable]
    public class InterpolationCond
    {
        /// <summary>
        /// 補間条件の列挙体
        /// </summary>
        public enum E_InterpolationType
        {
            /// <summary>未補間</summary>
            [EnumResKeyAttribute("未補間", "Res_Uninterpolated")]
            Uninterpolated,
            /// <summary>X一定</summary>
            [EnumResKeyAttribute("X一定", "Res_Xfixed")]
            Xfixed,
            /// <summary>Z一定</summary>
            [EnumResKeyAttribute("Z一定", "Res_Zfixed")]
            Zfixed,
            /// <summary>X/Z自動切換え</summary>
            [EnumResKeyAttribute("X/Z自動切換え", "Res_XZauto")]
            XZauto,
            /// <summary>間引き</summary>
            [EnumResKeyAttribute("間引き", "Res_ThinOut")]
            ThinOut,
        }

        /// <summary>
        /// 補間条件チェッククラスを取得します。
        /// </summary>
        /// <value>The check type.</value>
        public CheckValue.CheckEnum<E_InterpolationType> CheckType
        {
            // Returns the same checker object that Type reads and writes, so any change made
            // through it shows up in Type.
            get { return moCheckType; }
        }
        /// <summary>
        /// 補間条件を取得または設定します。
        /// </summary>
        /// <value>The type.</value>
        [System.Xml.Serialization.XmlElement(Namespace = "InterpolationCond", ElementName = "Type")]
        public E_InterpolationType Type
        {
            // Type has no field of its own, and a new instance starts from the checker built with
            // Uninterpolated.
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }

        /// <summary>
        /// 補間Xチェッククラスを取得します。
        /// </summary>
        /// <value>補間Xチェッククラス</value>
        public Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckX
        {
            get { return moCheckX; }
        }
        /// <summary>
        /// 補間Xを取得または設定します。
        /// </summary>
        /// <value>插补器X</value>
        [System.Xml.Serialization.XmlElement(ElementName = "X")]
        public double X
        {
            // X and Z use the same checker class built with the same argument, 1000, so any rule
            // that checker applies holds equally for both values.
            get { return moCheckX.Data; }
            set { moCheckX.Data = value; }
        }

        /// <summary>
        /// 補間Zチェッククラスを取得します。
        /// </summary>
        /// <value>補間Zチェッククラス</value>
        public Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna CheckZ
        {
            get { return moCheckZ; }
        }
        /// <summary>
        /// 補間Zを取得または設定します。
        /// </summary>
        /// <value>插补器Z</value>
        [System.Xml.Serialization.XmlElement(ElementName = "Z")]
        public double Z
        {
            get { return moCheckZ.Data; }
            set { moCheckZ.Data = value; }
        }

        /// <summary>
        /// 補間間引き数チェッククラスを取得します。
        /// </summary>
        /// <value>補間間引き数チェッククラス</value>
        public CheckInt CheckThinOut
        {
            get { return moCheckThinOut; }
        }
        /// <summary>
        /// 補間間引き数を取得または設定します。
        /// </summary>
        /// <value>插补器间引点数</value>
        [System.Xml.Serialization.XmlElement(ElementName = "ThinOut")]
        public int ThinOut
        {
            // The thin-out checker is built with the arguments 2, 2, 100 and null, the same as in
            // the polar interpolation condition.
            get { return moCheckThinOut.Data; }
            set { moCheckThinOut.Data = value; }
        }

        /// <summary>補間条件チェッククラス</summary>
        [NonSerialized]
        private readonly CheckValue.CheckEnum<E_InterpolationType> moCheckType
                                          = new CheckValue.CheckEnum<E_InterpolationType>(E_InterpolationType.Uninterpolated);
        /// <summary>補間Xチェッククラス</summary>
        [NonSerialized]
        private readonly Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckX
                                          = new Tims.ContAna.ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(1000);
        /// <summary>補間Zチェッククラス</summary>
        [NonSerialized]
        private readonly Tims.ContAna.ContAnaCheckValue.CheckDoubleContAna moCheckZ
                                          = new Tims.ContAna.ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(1000);
        /// <summary>補間間引き数チェッククラス</summary>
        [NonSerialized]
        private readonly CheckValue.CheckInt moCheckThinOut
                                          = new CheckValue.CheckInt(2, 2, 100, null);

        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolationCond"/> class.
        /// </summary>
        public InterpolationCond()
        {
        }

        public void CheckData()
        {
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        public void Copy(InterpolationCond obj)
        {
            // Each value goes through this instance's setter and so into its own checker; the
            // checker objects themselves are never swapped. A null obj throws at this first read.
            Type = obj.Type;
            X = obj.X;
            Z = obj.Z;
            ThinOut = obj.ThinOut;
        }

        /// <summary>
        /// データのクローンを生成する
        /// </summary>
        public InterpolationCond Clone()
        {
            // The new instance starts from the field initializers, and then Copy overwrites all
            // four values, so the clone has its own checkers and later edits to either object
            // leave the other unchanged.
            InterpolationCond lol_InterpolationCond = new InterpolationCond();
            lol_InterpolationCond.Copy(this);
            return lol_InterpolationCond;
        }
    }
}
