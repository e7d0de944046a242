/*
 * Holds the conditions for writing an interpolated file: an output type and two double values, X
 * and Z, each kept inside its own checker object. The public Type, X and Z properties read and
 * write the checker's Data, so the checkers are the only storage, and the getter-only Check*
 * properties hand them to callers. XmlSerializer writes just the three read-write properties, as
 * elements Type, X and Z. Copy moves values through those setters, Clone builds a fresh instance
 * and calls Copy, and RecalcCondCheck compares only Type.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    /// <summary>
    /// 補間済みファイル出力条件
    /// </summary>
    [Serializable]
    public class InterpolationFileOutputCond
    {
        /// <summary>
        /// 出力種別
        /// </summary>
        public enum E_InterpolationFileOutputType
        {
            /// <summary>X一定</summary>
            [EnumResKey("X一定", "Res_Xfixed")]
            Xfixed,
            /// <summary>Z一定</summary>
            [EnumResKey("Z一定", "Res_Zfixed")]
            Zfixed,
            /// <summary>X/Z自動切換え</summary>
            [EnumResKey("X/Z自動切換え", "Res_XZauto")]
            XZauto,
            /// <summary>未補間</summary>
            [EnumResKey("未補間", "Res_Uninterpolated")]
            Uninterpolated,
        }

        #region プロパティ
        /// <summary>出力種別</summary>
        [NonSerialized]
        readonly CheckEnum<E_InterpolationFileOutputType> moCheckType
            = new CheckEnum<E_InterpolationFileOutputType>(E_InterpolationFileOutputType.Uninterpolated);
        /// <summary>出力種別(チェック用)</summary>
        public CheckEnum<E_InterpolationFileOutputType> CheckType
        {
            // Returns the same checker instance that backs Type, so a change made through it shows
            // up in Type.
            get { return moCheckType; }
        }

        /// <summary>出力種別</summary>
        [XmlElement(Namespace = "InterpolationFileOutputCond", ElementName = "Type")]
        public E_InterpolationFileOutputType Type
        {
            // There is no separate field for the output type; reads and writes go straight to the
            // checker's Data.
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }

        /// <summary>Ｘ座標誤差</summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckX
            = new CheckDoubleDimensionGreater0ToPlusLimit(1000.0);
        /// <summary>Ｘ座標誤差(チェック用)</summary>
        public CheckDoubleContAna CheckX
        {
            get { return moCheckX; }
        }

        /// <summary>Ｘ座標誤差</summary>
        [XmlElement(ElementName = "X")]
        public double X
        {
            get { return moCheckX.Data; }
            set { moCheckX.Data = value; }
        }

        /// <summary>
        /// Checker behind Z, built with the same 1000.0 argument as moCheckX but as a separate
        /// instance, so X and Z never share state.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckZ
            = new CheckDoubleDimensionGreater0ToPlusLimit(1000.0);
        /// <summary>Ｚ座標誤差(チェック用)</summary>
        public CheckDoubleContAna CheckZ
        {
            get { return moCheckZ; }
        }

        /// <summary>Ｚ座標誤差</summary>
        [XmlElement(ElementName = "Z")]
        public double Z
        {
            get { return moCheckZ.Data; }
            set { moCheckZ.Data = value; }
        }
       
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InterpolationFileOutputCond()
        {
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// 値のチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(InterpolationFileOutputCond obj)
        {
            // Assigns through the setters instead of replacing the checkers, which are readonly,
            // so this object keeps its own checkers and only their Data changes; a null obj throws
            // NullReferenceException.
            this.Type = obj.Type;
            this.X = obj.X;
            this.Z = obj.Z;
        }

        /// <summary>
        /// クローン作製
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public InterpolationFileOutputCond Clone()
        {
            // The new instance gets its own checker objects from the field initializers, so
            // editing the clone does not touch the original.
            InterpolationFileOutputCond moObj = new InterpolationFileOutputCond();
            moObj.Copy(this);
            return moObj;
        }

			/// <summary>
			/// 計算チェックが必要かどうか
			/// </summary>
			/// <param name="obj">比較基条件</param>
			/// <returns>必要ならtrue</returns>
        public bool RecalcCondCheck(InterpolationFileOutputCond obj)
        {
            // Only Type is compared: a difference in X or Z alone returns false.
            if (Type != obj.Type)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
