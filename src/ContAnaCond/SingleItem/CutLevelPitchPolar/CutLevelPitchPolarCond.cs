/*
 * Holds a cut level and a sampling pitch, each stored in a CheckDoubleContAna that the matching
 * double property reads and writes. The cut level's check object is tagged as a length value and
 * the pitch's as a radian value. CheckData performs no checks, Copy transfers both values through
 * the setters, and RecalcCondCheck reports whether either value differs from another instance.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitchPolar
{
	/// <summary>
	/// スレッシホールド極性条件のクラス
	/// </summary>
	[Serializable]
	public class CutLevelPitchPolarCond
	{
		/// <summary>
		/// スレッシホールド極性のチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckCutLevel = new CheckDoubleContAna( 0, 0, 100000, 4, UnitManager.E_ValueType.Length );
		/// <summary>
		/// スレッシホールド極性のチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckCutLevel
		{
			get { return moCheckCutLevel; }
		}
		/// <summary>
		/// スレッシホールド極性
		/// </summary>
		[XmlElement( ElementName = "CutLevel" )]
		public double CutLevel
		{
			get { return moCheckCutLevel.Data; }
			set { moCheckCutLevel.Data = value; }
		}

		/// <summary>
		/// サンプリングピッチのチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckPitch = new CheckDoubleContAna( UnitChangeFunction.DegreeToRadian( 0.1 ), UnitChangeFunction.DegreeToRadian( 0.0001 ), UnitChangeFunction.DegreeToRadian( 100.0 ), 4, UnitManager.E_ValueType.Radian );
		/// <summary>
		/// サンプリングピッチのチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckPitch
		{
			get { return moCheckPitch; }
		}
		/// <summary>
		/// サンプリングピッチ
		/// </summary>
		[XmlElement( ElementName = "Pitch" )]
		public double Pitch
		{
			// The check object behind Pitch was built from numbers passed through DegreeToRadian
			// and tagged Radian, so a value given in degrees must be converted before it is set
			// here.
			get { return moCheckPitch.Data; }
			set { moCheckPitch.Data = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CutLevelPitchPolarCond()
			: base()
		{
		}

		/// <summary>
		/// データの検査
		/// </summary>
		public void CheckData()
		{
		}
		/// <summary>
		/// このオブジェクトにコピー
		/// </summary>
		/// <param name="obj"></param>
		public void Copy( CutLevelPitchPolarCond obj )
		{
			// Values pass through this instance's setters into its own check objects, and a null
			// obj throws on the first read.
			this.CutLevel = obj.CutLevel;
			this.Pitch = obj.Pitch;
		}
		/// <summary>
		/// 再集約でのみ使用する条件の成立まで判定する
		/// </summary>
		/// <param name="obj">比較対象のオブジェクト</param>
		/// <returns>成立・不成立</returns>
		public bool RecalcCondCheck( CutLevelPitchPolarCond obj )
		{
			// CutLevel
			if( !JudgeConstant.IsEqual( CutLevel, obj.CutLevel ) )
			{
				// A differing CutLevel returns true without comparing Pitch. The method gives
				// false only when both values pass JudgeConstant.IsEqual.
				return true;
			}
			// Pitch
			if( !JudgeConstant.IsEqual( Pitch, obj.Pitch ) )
			{
				return true;
			}
			return false;
		}
	}
}
