/*
 * Bundles every setting the asphere nominal needs: the first-item conic settings, the Z direction,
 * the coefficient set, the nominal pitch and radius, and the collation direction. Copy calls Copy
 * on each sub-object it already holds, while the property setters replace the references outright.
 * A static Default instance backs NewDefault and SaveDefault, so new instances start from the most
 * recently saved values. CheckData runs the sub-object checks in turn, and the first exception
 * stops the rest.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FirstItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.AsphereNominal;
using Brasanor.Selrazo.Attributes;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    /// <summary>
    /// 設定用パラメータクラス
    /// </summary>
    [Serializable]
    public class AsphereNominalCond
    {
        /// <summary>
        /// Ｚ値の方向
        /// </summary>
        public enum E_ZDirType
        {
            /// <summary>
            /// 凹面
            /// </summary>
            [EnumResKey("凹面", "Res_BumpDown")]
            BumpDown = 0,

            /// <summary>
            /// 凸面
            /// </summary>
            [EnumResKey("凸面", "Res_BumpUp")]
            BumpUp
        }

        /// <summary>
        /// 初期値
        /// </summary>
        private static readonly AsphereNominalCond Default = new AsphereNominalCond();

        /// <summary>
        /// 1項目条件
        /// </summary>
        [NonSerialized]
        private FirstItemCond moFirstItemCond = new FirstItemCond();

        /// <summary>
        /// 1項目条件
        /// </summary>
        [XmlElement("FirstItemCond")]
        public FirstItemCond FirstItemCond {
            // The setter swaps in the given object, as the XML reader does; Copy instead copies
            // into the object already held.
            set { moFirstItemCond = value; }
            get { return moFirstItemCond; } 
        }
        
        /// <summary>
        /// Ｚ値の方向
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_ZDirType> moCheckZDirType = new CheckEnum<E_ZDirType>(E_ZDirType.BumpDown);

        /// <summary>
        /// Ｚ値の方向
        /// </summary>
        public CheckEnum<E_ZDirType> CheckZDirType { get { return this.moCheckZDirType; } }

        /// <summary>
        /// This element is written with its own XML namespace, unlike the other elements of this
        /// class.
        /// </summary>
        [XmlElement(Namespace = "AsphereNominalCond", ElementName = "ZDirType")]
        public E_ZDirType ZDirType
        {
            // Stored through the CheckEnum wrapper, which starts at BumpDown.
            // AsphereNominalCalcManager turns BumpDown into a Z sign of +1 and BumpUp into −1.
            set { this.moCheckZDirType.Data = value; }
            get { return this.moCheckZDirType.Data; }
        }

        /// <summary>
        /// 非球面計算係数条件
        /// </summary>
        [NonSerialized]
        private AsphereCoefficientCond moAsphereCoefficientCond = new AsphereCoefficientCond();

        /// <summary>
        /// 非球面計算係数条件
        /// </summary>
        [XmlElement("AsphereCoefficientCond")]
        public AsphereCoefficientCond AsphereCoefficientCond
        {
            // AsphereNominalCalcManager.InitData copies the coefficients out of this object rather
            // than keeping a reference to it.
            set { moAsphereCoefficientCond = value; }
            get { return moAsphereCoefficientCond; }
        }

        /// <summary>
        /// Nominal条件
        /// </summary>
        [NonSerialized]
        private NominalCond moNominalCond = new NominalCond();

        ///<summary>
        /// Nominal条件
        /// </summary>
        [XmlElement("NominalCond")]
        public NominalCond NominalCond
        {
            set { moNominalCond = value; }
            get { return moNominalCond; }
        }

        /// <summary>
        /// 照合方向条件
        /// </summary>
        [NonSerialized]
        private CollationDirCond moCollationDirCond = new CollationDirCond();

        /// <summary>
        /// 照合方向条件
        /// </summary>
        [XmlElement("CollationDirCond")]
        public CollationDirCond CollationDirCond
        {
            set { moCollationDirCond = value; }
            get { return moCollationDirCond; }
        }

        /// <summary>
        /// 各データのチェック
        /// </summary>
        public void CheckData()
        {
            //1項目条件
            this.FirstItemCond.CheckData();

            //非球面計算係数条件
            this.AsphereCoefficientCond.CheckData();

            //Nominal条件
            this.NominalCond.CheckData();

            //照合方向条件
            this.CollationDirCond.CheckData();
        }

        /// <summary>
        /// 他のオブジェクトの値をコピーする
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(AsphereNominalCond obj)
        {
            //1項目条件
            this.FirstItemCond.Copy(obj.FirstItemCond);

            //Ｚ値の方向
            this.ZDirType = obj.ZDirType;

            //非球面計算係数条件
            this.AsphereCoefficientCond.Copy(obj.AsphereCoefficientCond);

            //Nominal条件
            this.NominalCond.Copy(obj.NominalCond);

            //照合方向条件
            this.CollationDirCond.Copy(obj.CollationDirCond);
        }

        /// <summary>
        /// 複製を作成
        /// </summary>
        /// <returns></returns>
        public AsphereNominalCond Clone()
        {
            // Clone relies on Copy to fill every sub-object, so a setting added to this class must
            // also be added to Copy, or clones will keep constructor values for it.
            AsphereNominalCond cloneObj = new AsphereNominalCond();
            cloneObj.Copy(this);
            return cloneObj;
        }

        #region 初期値関連
        /// <summary>
        /// 初期値からの新規のインスタンスを作成、もしくは複製を作成
        /// </summary>
        /// <returns></returns>
        public static AsphereNominalCond NewDefault()
        {
            // Returns a copy, so changes to the new instance never reach the shared Default.
            return Default.Clone();
        }
        
        /// <summary>
        /// 初期値を保存する
        /// </summary>
        public void SaveDefault()
        {
            // Copies into Default in place, so every later NewDefault starts from these values.
            // CommandAsphereNominal calls this after both Execute and Undo.
            Default.Copy(this);
        }
        #endregion
    }
}
