/*
 * Holds one collation-direction condition: a direction type plus upper, lower and effective-range
 * values. Each value lives in its own check object, and the public property reads and writes that
 * object's Data. The check objects are exposed read-only through the Check* properties, while the
 * plain-valued properties carry the XML element names used for serialization. CheckData enforces
 * the order of the two bounds, and Copy moves all four values from another instance through the
 * same setters.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir
{
	/// <summary>
	/// 照合方向の条件クラス
	/// </summary>
	[Serializable]
	public class CollationDirCond
	{
		/// <summary>
		/// フラグ列挙体　(旧識別符合）
		/// </summary>
		[Flags]
		public enum E_CollationDirType : int
		{
			[EnumResKey("X軸方向", "Res_XaxisDir")]
			XaxisDir	= 0x02,
			[EnumResKey("Z軸方向", "Res_ZaxisDir")]
			ZaxisDir	= 0x01,
			[EnumResKey("法線方向", "Res_NormalDir")]
			NormalDir	= 0x03,
			[EnumResKey("動径方向", "Res_VectorDir")]
			VectorDir	= 0x04,
		}

		/// <summary>
		/// タイプのチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckEnum<CollationDirCond.E_CollationDirType> moCheckType = new CheckEnum<CollationDirCond.E_CollationDirType>( CollationDirCond.E_CollationDirType.ZaxisDir );
		/// <summary>
		/// タイプのチェッククラスのプロパティ
		/// </summary>
		public CheckEnum<CollationDirCond.E_CollationDirType> CheckType
		{
			get { return moCheckType; }
		}
		/// <summary>
		/// 照合方向のタイプ
		/// </summary>
		[XmlElement(Namespace = "CollationDirCond", ElementName = "Type")]
		public E_CollationDirType Type
		{
			get { return moCheckType.Data; }
			// The value is stored only inside moCheckType, so the enum property and its check
			// object never hold separate copies.
			set { moCheckType.Data = value; }
		}

		/// <summary>
		/// 上限値のチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckUpper = new CheckDoubleDeviationMinusLimitToPlusLimit( 1000.0 );
		/// <summary>
		/// 上限値のチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckUpper
		{
			get { return moCheckUpper; }
		}
		/// <summary>
		/// 上限値
		/// </summary>
		[XmlElement( ElementName = "Upper" )]
		public double Upper
		{
			get { return moCheckUpper.Data; }
			set { moCheckUpper.Data = value; }
		}

		/// <summary>
		/// 下限値のチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckLower = new CheckDoubleDeviationMinusLimitToPlusLimit( -1000.0 );
		/// <summary>
		/// 下限値のチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckLower
		{
			get { return moCheckLower; }
		}
		/// <summary>
		/// 下限値
		/// </summary>
		[XmlElement( ElementName = "Lower" )]
		public double Lower
		{
			get { return moCheckLower.Data; }
			set { moCheckLower.Data = value; }
		}

		/// <summary>
		/// 有効幅のチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckEffectRange = new CheckDoubleDeviationGreater0ToPlusLimit( 1000.0 );
		/// <summary>
		/// 有効幅のチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckEffectRange
		{
			get { return moCheckEffectRange; }
		}
		/// <summary>
		/// 有効幅
		/// </summary>
		[XmlElement( ElementName = "EffectRange" )]
		public double EffectRange
		{
			get { return moCheckEffectRange.Data; }
			set { moCheckEffectRange.Data = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CollationDirCond()
			: base()
		{
		}
		/// <summary>
		/// データの検査
		/// </summary>
		public void CheckData()
		{
			// The bounds use a plain comparison with no tolerance, and equal bounds are allowed.
			// For example, Upper 5.0 with Lower 10.0 throws, while Upper 3.0 with Lower 3.0
			// passes.
			if( this.Upper < this.Lower )
			{
				throw new TimsErrorException( "E0100100" );
			}
		}
		/// <summary>
		/// このオブジェクトにコピー
		/// </summary>
		/// <param name="obj"></param>
		public void Copy( CollationDirCond obj )
		{
			// The values pass through this instance's setters into its own check objects.
			// CheckData is not called, so a source with Upper below Lower is copied as is, and a
			// null obj throws before anything is assigned.
			this.Type		= obj.Type;
			this.Upper		= obj.Upper;
			this.Lower		= obj.Lower;
			this.EffectRange		= obj.EffectRange;
		}
	}
}
