/*
 * Holds the settings for a surface-data transfer calculation: whether to use corrected values, the
 * calculation range and its on/off flag, the arc value and its on/off flag, and the front/back
 * measurement flag. Each value lives in a check object (CheckBool or CheckDoubleContAna), and a
 * plain bool or double property with an XML element name reads and writes that object's Data. A
 * static Default instance holds the shared defaults: NewDefault returns a clone of it, and
 * SaveDefault overwrites it from the current instance. RecalcCondCheck compares two instances and
 * returns true when earlier results cannot be reused. The front/back flag follows the turn-table
 * option, both at construction and in UpdateVersion.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
	/// <summary>
	/// 近似平面形状面形データ転写条件設定クラス
	/// </summary>
	[Serializable]
	public class CalcSurfDataCond
	{
		/// <summary>
		/// 補正値使用チェック
		/// </summary>
		[NonSerialized]
		private CheckBool moUseCorrectedData = new CheckBool(true);

		/// <summary>
		/// 補正値使用チェック
		/// </summary>
		public CheckBool CheckUseCorrectedData
		{
			get
			{
				return moUseCorrectedData;
			}
		}

		/// <summary>
		/// 補正値使用
		/// </summary>
		[XmlElement(ElementName = "UseCorrectedData")]
		public bool UseCorrectedData
		{
			get
			{
				return moUseCorrectedData.Data;
			}
			set
			{
				moUseCorrectedData.Data = value;
			}
		}

		/// <summary>
		/// 計算範囲使用有無
		/// </summary>
		[NonSerialized]
		private CheckBool moUseCalcScope = new CheckBool(false);

		/// <summary>
		/// 計算範囲使用有無チェック
		/// </summary>
		public CheckBool CheckUseCalcScope
		{
			get
			{
				return moUseCalcScope;
			}
		}

		/// <summary>
		/// 計算範囲使用有無
		/// </summary>
		[XmlElement(ElementName = "UseCalcScope")]
		public bool UseCalcScope
		{
			get
			{
				return moUseCalcScope.Data;
			}
			set
			{
				moUseCalcScope.Data = value;
			}
		}

		/// <summary>
		/// 計算範囲
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckCalcScope = new Tims.ContAna.ContAnaCheckValue.XAxis.CheckDoubleXMinusLimitToPlusLimit(4000.0);

		/// <summary>
		/// 計算範囲チェック
		/// </summary>
		public CheckDoubleContAna CheckCalcScope
		{
			get
			{
				return moCheckCalcScope;
			}
		}

		/// <summary>
		/// 計算範囲
		/// </summary>
		[XmlElement(ElementName = "CalcScope")]
		public double CalcScope
		{
			get
			{
				return moCheckCalcScope.Data;
			}
			set
			{
				moCheckCalcScope.Data = value;
			}
		}

		/// <summary>
		/// 円弧使用有無
		/// </summary>
		[NonSerialized]
		private CheckBool moUseArc = new CheckBool(false);

		/// <summary>
		/// 円弧使用有無チェック
		/// </summary>
		public CheckBool CheckUseArc
		{
			get
			{
				return moUseArc;
			}
		}

		/// <summary>
		/// 円弧使用有無
		/// </summary>
		[XmlElement(ElementName = "UseArc")]
		public bool UseArc
		{
			get
			{
				return moUseArc.Data;
			}
			set
			{
				moUseArc.Data = value;
			}
		}

		/// <summary>
		/// 円弧入力
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckArc = new ContAna.ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(4000.0);

		/// <summary>
		/// 円弧入力チェック
		/// </summary>
		public CheckDoubleContAna CheckArc
		{
			get
			{
				return moCheckArc;
			}
		}

		/// <summary>
		/// 円弧入力
		/// </summary>
		[XmlElement(ElementName = "Arc")]
		public double Arc
		{
			get
			{
				return moCheckArc.Data;
			}
			set
			{
				moCheckArc.Data = value;
			}
		}

		/// <summary>
		/// 表裏測定
		/// </summary>
		[NonSerialized]
		private CheckBool moMeasDirection = new CheckBool(false);

		/// <summary>
		/// 表裏測定チェック
		/// </summary>
		public CheckBool CheckMeasDirection
		{
			get
			{
				return moMeasDirection;
			}
		}

		/// <summary>
		/// 表裏測定
		/// </summary>
		[XmlElement(ElementName = "MeasDirection")]
		public bool MeasDirection
		{
			get
			{
				return moMeasDirection.Data;
			}
			set
			{
				moMeasDirection.Data = value;
			}
		}

		/// <summary>
		/// 既定値
		/// </summary>
		private static readonly CalcSurfDataCond Default = new CalcSurfDataCond();

		/// <summary>
		/// 近似平面形状面形データ転写条件設定クラス
		/// </summary>
		public CalcSurfDataCond()
		{
			// Runs for every new instance, including the static Default and the object built
			// inside Clone. In a clone, Copy then overwrites MeasDirection, so the copied value
			// wins over the option-based one.
			if (OptionManager.IsMeasure(E_Option_Measure.AC_TurnTableUnit__Ver1_03))
			{
				//ターンテーブルが有効な場合は表裏測定ON
				moMeasDirection.Data = true;
			}
			else
			{
				moMeasDirection.Data = false;
			}
		}

		/// <summary>
		/// 設定データの整合性確認
		/// </summary>
		public void CheckData()
		{
		}

		/// <summary>
		/// コピー
		/// </summary>
		/// <param name="obj">コピー元</param>
		public void Copy(CalcSurfDataCond obj)
		{
			// Assigns through the public properties, so each value goes into the existing check
			// object's Data and the check objects are never replaced; a null obj throws
			// NullReferenceException.
			UseCorrectedData = obj.UseCorrectedData;
			UseCalcScope = obj.UseCalcScope;
			CalcScope = obj.CalcScope;
			UseArc = obj.UseArc;
			Arc = obj.Arc;
			MeasDirection = obj.MeasDirection;
		}

		/// <summary>
		/// 再計算時に前回のデータを使用できるか。使用できない場合はtrue
		/// </summary>
		public bool RecalcCondCheck(CalcSurfDataCond obj)
		{
			// The first differing setting returns true. Doubles are compared with
			// JudgeConstant.IsEqual rather than ==. CalcScope and Arc are compared even when their
			// use flags are off, so changing the value alone still blocks reuse.
			if (this.UseCorrectedData != obj.UseCorrectedData)
			{
				//補正値使用の設定が異なっている場合、再計算不可と判定する
				return true;
			}

			if (this.UseArc != obj.UseArc)
			{
				return true;
			}

			if (this.UseCalcScope != obj.UseCalcScope)
			{
				return true;
			}

			if (!JudgeConstant.IsEqual(this.CalcScope, obj.CalcScope))
			{
				return true;
			}
			if (!JudgeConstant.IsEqual(this.Arc, obj.Arc))
			{
				return true;
			}

			if (this.MeasDirection != obj.MeasDirection)
			{
				return true;
			}

			// All six settings match, so the previous results can be reused.
			return false;
		}

		/// <summary>
		/// 複製クローン
		/// </summary>
		public CalcSurfDataCond Clone()
		{
			// The constructor sets MeasDirection from the option first, and Copy then overwrites
			// every field from this instance.
			CalcSurfDataCond obj = new CalcSurfDataCond();
			obj.Copy(this);
			return obj;
		}

		/// <summary>
		/// 既定値コピー
		/// </summary>
		/// <returns>コピークラス</returns>
		public static CalcSurfDataCond NewDefault()
		{
			// Returns a copy, so a caller that edits the result does not change the shared
			// Default.
			return Default.Clone();
		}

		/// <summary>
		/// 既定条件として条件保存指定されている項目について、メンバクラスに既定値を保存します。
		/// </summary>
		public void SaveDefault()
		{
			// Default is static, so this changes what every later NewDefault call returns in the
			// process.
			Default.Copy(this);
		}

		/// <summary>
		/// 設定ファイル更新処理
		/// </summary>
		/// <param name="oVersionInfo">バージョン情報</param>
		internal void UpdateVersion(IniFileVersionCond oVersionInfo)
		{
			//表裏測定有効化
			if (oVersionInfo.IsOptionChange(E_Option_Measure.AC_TurnTableUnit__Ver1_03))
			{
				// Only switches the flag on. When the version info reports no change for the
				// turn-table option, the stored value is left as it is.
				moMeasDirection.Data = true;
			}
		}
	}
}
