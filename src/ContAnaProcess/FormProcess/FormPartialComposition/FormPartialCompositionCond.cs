/*
 * Holds the partial-composition settings: the inherited composition settings plus a pattern
 * condition and a cursor-band condition. A static Default instance serves as the template.
 * NewDefault clones it, SaveDefault copies the current object into it, and Clone builds a new
 * instance through Copy. Copy and CheckData handle the base part first, then the pattern, then the
 * band. RecalcCondCheck compares only the band condition.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCursorBand;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition
{
	/// <summary>
	/// 部分合成条件
	/// </summary>
	[Serializable]
	public class FormPartialCompositionCond : BaseFormCompositionCond
	{
		#region public property

		#region User
		/// <summary>
		/// Binary serialization skips the pattern field, while the cursor-band field below it is
		/// included; both are exposed for XML through their properties.
		/// </summary>
		[NonSerialized]
        private PartialCompositionPatternCond moPartialCompositionPatternCond
            = new PartialCompositionPatternCond();

        private CursorBandCond moCursorBandCond
            = new CursorBandCond();

		/// <summary>
		/// 部分合成ﾊﾟﾀｰﾝ条件
		/// </summary>
		[XmlElement(ElementName = "PartialCompositionPatternCond")]
        public PartialCompositionPatternCond PartialCompositionPatternCond
		{
			get { return moPartialCompositionPatternCond; }
			set { moPartialCompositionPatternCond = value; }
		}

        /// <summary>
        /// 断面帯条件
        /// </summary>
        [XmlElement(ElementName = "CursorBandCond")]
        public CursorBandCond CursorBandCond
        {
            get { return moCursorBandCond; }
            set { moCursorBandCond = value; }
        }

		#endregion //User

		#endregion

		#region Construct/Destruct

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormPartialCompositionCond() : base()
		{
			
		}

		#endregion

		#region public method

		/// <summary>
		/// データのチェック
		/// </summary>
		public override void CheckData()
		{
            // The order is base, then pattern, then band. Whatever a CheckData call raises stops
            // the remaining checks.
            base.CheckData();

            this.PartialCompositionPatternCond.CheckData();

            this.CursorBandCond.CheckData();
		}

		/// <summary>
		/// 指定されたオブジェクトの内容をこのオブジェクトにコピー
		/// </summary>
		/// <param name="obj">The object to copy from.</param>
		public override void Copy(BaseFormCompositionCond obj)
		{
			base.Copy(obj); // 基底クラスのコピー

			// The cast throws InvalidCastException if obj is another BaseFormCompositionCond
			// subtype. The sub-conditions are copied into the existing objects rather than
			// reassigned.
			FormPartialCompositionCond oObj = (FormPartialCompositionCond)obj;

            this.PartialCompositionPatternCond.Copy(
                oObj.PartialCompositionPatternCond);

            this.CursorBandCond.Copy(oObj.CursorBandCond);
		}

		/// <summary>
		/// このインスタンスの現在の状態をデフォルト値として保存する
		/// </summary>
		public void SaveDefault()
		{
			// Default is overwritten in place. Every later NewDefault call in this process returns
			// a clone of these values.
			FormPartialCompositionCond.Default.Copy(this);
		}

		/// <summary>
		/// 現在のオブジェクトの深いコピーで新しいオブジェクトを作成します。
		/// </summary>
		/// <returns>新しく作成された部分合成条件</returns>
		public FormPartialCompositionCond Clone()
		{
			// The clone is a new instance filled through Copy. It is as deep as each
			// sub-condition's Copy makes it.
			FormPartialCompositionCond oFormPartialCompositionCond
				= new FormPartialCompositionCond();

			oFormPartialCompositionCond.Copy(this);
			return oFormPartialCompositionCond;
		}


		/// <summary>
		/// 新しく初期化したインスタンスを作成します。
		/// </summary>
		/// <returns>新しく作成した初期化したインスタンス</returns>
		public static FormPartialCompositionCond NewDefault()
		{
			// A clone is returned so that callers can change their copy without altering Default.
			return FormPartialCompositionCond.Default.Clone();
		}

        /// <summary>
        /// 再演算条件の確認
        /// </summary>
        /// <param name="obj">比べる相手のオブジェクト</param>
        /// <returns>相違があるか</returns>
        public Boolean RecalcCondCheck(FormPartialCompositionCond obj)
        {
            // 断面帯条件の照合
            if (this.CursorBandCond.RecalcCondCheck(obj.CursorBandCond) == true)
            {
                // A difference in the cursor-band condition alone makes this true; no other field
                // is compared here.
                return true;  
            }

            return false;
        }
		#endregion

		#region private define

		// デフォルト値
		private static readonly FormPartialCompositionCond Default
			= new FormPartialCompositionCond();
		#endregion

		
	}
}
