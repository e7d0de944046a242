/*
 * Holds the polar coordinate settings for interpolation file output: an interpolation type, an
 * angle A and a radius R. Each setting sits in a check object that is left out of serialization,
 * and XML reads and writes the values through the public properties. Clone builds a fresh instance
 * and fills it through Copy. RecalcCondCheck compares another instance with this one by type alone
 * to decide whether a recalculation is needed.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar
{
    [Serializable]
    public class InterpolationFileOutputPolarCond
    {
        /// <summary>
        /// 極座標補間タイプ
        /// </summary>
        public enum E_PolarType
        {
            /// <summary>
            /// 角度A一定補間
            /// </summary>
            [EnumResKey("A一定", "Res_Afixed")]
            Afixed,
            /// <summary>
            /// R一定補間
            /// </summary>
            [EnumResKey("R一定", "Res_Rfixed")]
            Rfixed,
            /// <summary>
            /// 未補間
            /// </summary>
            [EnumResKey("未補間", "Res_Uninterpolated")]
            Uninterpolated,
        }

        /// <summary>
        /// 極座標タイプチェックデータ(シリアライズ指定無し)
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_PolarType> moCheckType = new CheckEnum<E_PolarType>(E_PolarType.Uninterpolated);
        /// <summary>
        /// 極座標タイプチェックデータ(シリアライズ指定無し)
        /// </summary>
        public CheckEnum<E_PolarType> CheckType { get { return moCheckType; } }
        /// <summary>
        /// 極座標タイプ
        /// </summary>
        [XmlElement(Namespace = "InterpolationFileOutputPolarCond", ElementName = "Type")]
        public E_PolarType Type
        {
            // Type starts as Uninterpolated, the value its check object was created with. In XML
            // it is written under its own namespace as the element "Type".
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }

        /// <summary>
        /// 角度Aチェックデータ(シリアライズ指定無し)
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckA = new CheckDoubleAngle0ToPlus180(UnitChangeFunction.DegreeToRadian(1));
        /// <summary>
        /// A
        /// </summary>
        [XmlElement("A")]
        public double A
        {
            // A's check object is created with one degree converted by DegreeToRadian, so A is
            // stored in the unit that function returns.
            get { return moCheckA.Data; }
            set { moCheckA.Data = value; }
        }
        /// <summary>
        /// 角度Aチェックデータ(シリアライズ指定無し)
        /// </summary>
        public CheckDoubleContAna CheckA { get { return moCheckA; } }

        /// <summary>
        /// Rチェックデータ(シリアライズ指定無し)
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckR = new CheckDoubleDimensionGreater0ToPlusLimit(1000);
        /// <summary>
        /// R
        /// </summary>
        [XmlElement("R")]
        public double R
        {
            // R's backing field is declared as the base type CheckDoubleContAna, but it holds the
            // dimension check created with 1000.
            get { return moCheckR.Data; }
            set { moCheckR.Data = value; }
        }
        /// <summary>
        /// Rチェックデータ(シリアライズ指定無し)
        /// </summary>
        public CheckDoubleContAna CheckR { get { return moCheckR; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InterpolationFileOutputPolarCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj">InterpolationFileOutputPolarCondデータ</param>
        public void Copy(InterpolationFileOutputPolarCond obj)
        {
            // Copy assigns all three values through the properties, so the check objects stay
            // those of this instance. obj must not be null.
            this.Type = obj.Type;
            this.A = obj.A;
            this.R = obj.R;
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>InterpolationFileOutputPolarCondデータ</returns>
        public InterpolationFileOutputPolarCond Clone()
        {
            // The new instance builds its own check objects in its field initialisers. The clone
            // therefore shares no check object with the source.
            InterpolationFileOutputPolarCond obj = new InterpolationFileOutputPolarCond();
            obj.Copy(this);
            return obj;
        }

        /// <summary>
        /// 再計算チェック
        /// </summary>
        /// <param name="obj">InterpolationFileOutputPolarCondデータ</param>
        /// <returns>true:再計算する必要あり false:再計算する必要なし</returns>
        public bool RecalcCondCheck(InterpolationFileOutputPolarCond obj)
        {
            // Only Type is compared. For example, two Afixed conditions whose A values differ
            // still make this return false.
            if (Type != obj.Type)
            {
                // タイプが違う
                return true;
            }

            // Changes to A or R alone never call for a recalculation here.
            return false;
        }
    }
}
