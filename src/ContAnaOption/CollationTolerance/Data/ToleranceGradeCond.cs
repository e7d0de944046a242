/*
 * Holds the tolerance grade and the chamfer-length tolerance setting, each wrapped in a CheckEnum
 * and exposed as a plain enum property for XML serialization. A private static Default instance
 * carries the defaults. SaveDefault copies this instance's values into it, and NewDefault hands
 * out a clone, so callers never receive the shared instance itself. Copy transfers both enum
 * values between instances, and Clone builds a fresh instance and copies into it.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>寸法公差に関する入力条件</summary>
    [Serializable()]
    public class ToleranceGradeCond
    {
        #region デフォルト値インスタンス
        // Begin Interface ////
        /// <summary>デフォルトのコピーを返す</summary>
        /// <returns>デフォルト値</returns>
        public static ToleranceGradeCond NewDefault()
        {
            // A clone is returned so that changes to the result leave Default untouched.
            return Default.Clone();
        }

        /// <summary>デフォルト値として保存する</summary>
        public void SaveDefault()
        {
            Default.Copy( this );
        }
        // End Interface ////

        /// <summary>インスタンス</summary>
        private static readonly ToleranceGradeCond Default = new ToleranceGradeCond();
        #endregion

        /// <summary>寸法公差基準値</summary>
        [NonSerialized()]
        private CheckEnum<E_ToleranceGrade> moToleranceGrade = new CheckEnum<E_ToleranceGrade>( E_ToleranceGrade.Grade_fH );
        /// <summary>寸法公差基準値</summary>
        [XmlElement( ElementName = "ToleranceGrade" )]
        public E_ToleranceGrade ToleranceGrade
        {
            get { return this.moToleranceGrade.Data; }
            // The CheckEnum holds the value, and this property only reads and writes its Data, so
            // the XML form carries the plain enum.
            set { this.moToleranceGrade.Data = value; }
        }
        /// <summary>寸法公差基準値</summary>
        [XmlIgnore()]
        public CheckEnum<E_ToleranceGrade> CheckEnumToleranceGrade
        {
            get { return this.moToleranceGrade; }
        }

        /// <summary>追加公差ToleranceChamferLength</summary>
        [NonSerialized()]
        private CheckEnum<E_ToleranceChamferLength> moToleranceChamferLength = new CheckEnum<E_ToleranceChamferLength>( E_ToleranceChamferLength.Disable );
        /// <summary>追加公差ToleranceChamferLength</summary>
        [XmlElement( ElementName = "ToleranceChamferLength" )]
        public E_ToleranceChamferLength ToleranceChamferLength
        {
            get { return this.moToleranceChamferLength.Data; }
            set { this.moToleranceChamferLength.Data = value; }
        }
        /// <summary>追加公差ToleranceChamferLength</summary>
        [XmlIgnore()]
        public CheckEnum<E_ToleranceChamferLength> CheckEnumToleranceChamferLength
        {
            // Exposes the wrapper object itself, so code holding it sees the changes made later
            // through Copy or the property setter.
            get { return this.moToleranceChamferLength; }
        }
        // End Data ////

        // Begin Logic ////
        /// <summary>初期化</summary>
        public ToleranceGradeCond()
        {
        }

        /// <summary>複製</summary>
        /// <param name="oOriginal">元</param>
        internal void Copy( ToleranceGradeCond oOriginal )
        {
            // Copy assigns through the properties, so the target keeps its existing CheckEnum
            // objects and only their Data changes.
            this.ToleranceGrade = oOriginal.ToleranceGrade;
            this.ToleranceChamferLength = oOriginal.ToleranceChamferLength;

            return;
        }

        /// <summary>配列を複製する</summary>
        /// <returns>複製された配列</returns>
        internal ToleranceGradeCond Clone()
        {
            ToleranceGradeCond oInstance = new ToleranceGradeCond();
            oInstance.Copy( this );

            return oInstance;
        }
        // End Logic ////

        // Begin LogicSub ////
        /// <summary>妥当性チェック</summary>
        internal void CheckData()
        {
            // No rule is checked, so any combination of the two values is accepted.
            return;
        }

        /// <summary>
        /// Binary serialization skips the NonSerialized CheckEnum fields, so they are rebuilt here
        /// with the same initial values the field initializers use.
        /// </summary>
        [OnDeserialized()]
        private void OnDeserialized( StreamingContext oContext )
        {
            this.moToleranceGrade = new CheckEnum<E_ToleranceGrade>( E_ToleranceGrade.Grade_fH );
            this.moToleranceChamferLength = new CheckEnum<E_ToleranceChamferLength>( E_ToleranceChamferLength.Disable );
        }
        // End LogicSub ////
    }
}
