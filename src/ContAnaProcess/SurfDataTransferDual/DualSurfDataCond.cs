/*
 * Holds the settings for the dual surface-data transfer: travel length type, a nested
 * ReserveLenTypeCond, the calculation range and its on/off flag, and the arc value and its on/off
 * flag. Scalar values live in check objects, and the XML-named properties go through their Data.
 * The nested condition is a plain reference that is serialized as its own element. CheckData, Copy
 * and RecalcCondCheck each hand part of their work to the nested condition. Defaults follow the
 * same static Default, NewDefault and SaveDefault pattern as the other condition classes.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReserveLenType;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual
{
	/// <summary>
	/// 近似平面形状面形データ転写条件設定クラス
	/// </summary>
	[Serializable]
	public class DualSurfDataCond
	{
		/// <summary>
		/// 移動長種類 入力チェック
		/// </summary>
		internal CheckEnum<E_TravelLengthTypeAna> CheckTravelLengthTypeAna
		{
			get
			{
				return moCheckTravelLength;
			}
		}

		/// <summary>
		/// 移動長種類
		/// </summary>
		[NonSerialized]
		private CheckEnum<E_TravelLengthTypeAna> moCheckTravelLength = new CheckEnum<E_TravelLengthTypeAna>(E_TravelLengthTypeAna.NotDistinction);

		/// <summary>
		/// 移動長種類
		/// </summary>
		[XmlElement(ElementName = "TravelLengthTypeAna")]
		public E_TravelLengthTypeAna TravelLengthTypeAna
		{
			get
			{
				return moCheckTravelLength.Data;
			}
			set
			{
				moCheckTravelLength.Data = value;
			}
		}

		/// <summary>
		/// 予備測定長設定
		/// </summary>
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReserveLenType.ReserveLenTypeCond moReserveLenTypeCond = new ReserveLenTypeCond();

		/// <summary>
		/// 予備測定長設定
		/// </summary>
		[XmlElement(ElementName = "ReserveLenTypeCond")]
		public ReserveLenTypeCond ReserveLenTypeCond
		{
			get
			{
				return moReserveLenTypeCond;
			}
			set
			{
				// Replaces the nested object itself. Copy does not do this; it calls Copy on the
				// nested object this instance already holds.
				moReserveLenTypeCond = value;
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
		/// 円弧
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckArc = new ContAna.ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(4000.0);

		/// <summary>
		/// 円弧チェック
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
		/// 既定値
		/// </summary>
		private static readonly DualSurfDataCond Default = new DualSurfDataCond();

		/// <summary>
		/// 近似平面形状面形データ転写条件設定クラス
		/// </summary>
		public DualSurfDataCond()
		{
		}

		/// <summary>
		/// 設定データの整合性確認
		/// </summary>
		public void CheckData()
		{
			// Validation is handed entirely to the nested condition; the scalar values are not
			// checked here.
			ReserveLenTypeCond.CheckData();
		}

		/// <summary>
		/// コピー
		/// </summary>
		/// <param name="obj">コピー元</param>
		public void Copy(DualSurfDataCond obj)
		{
			TravelLengthTypeAna = obj.TravelLengthTypeAna;
			// Calls Copy on this instance's own nested object rather than taking obj's reference,
			// so the two instances never share a ReserveLenTypeCond.
			ReserveLenTypeCond.Copy(obj.ReserveLenTypeCond);
			CalcScope = obj.CalcScope;
			UseCalcScope = obj.UseCalcScope;
			UseArc = obj.UseArc;
			Arc = obj.Arc;
		}

		/// <summary>
		/// 再計算時に前回のデータを使用できるか。使用できない場合はtrue
		/// </summary>
		public bool RecalcCondCheck(DualSurfDataCond obj)
		{
			// The first differing setting returns true. Doubles are compared through
			// JudgeConstant.IsEqual.
			if (!JudgeConstant.IsEqual(this.CalcScope, obj.CalcScope))
			{
				return true;
			}

			if (this.UseCalcScope != obj.UseCalcScope)
			{
				return true;
			}

			if (this.TravelLengthTypeAna != obj.TravelLengthTypeAna)
			{
				return true;
			}

			// A mismatched flag returns at once. When the flags are equal, including both off, the
			// Arc values are compared in the else branch.
			if (this.UseArc != obj.UseArc)
			{
				return true;
			}
			else
			{
				if (!JudgeConstant.IsEqual(this.Arc, obj.Arc))
				{
					return true;
				}
			}
			// All local settings match, so the result is whatever the nested condition reports.
			return ReserveLenTypeCond.RecalcCondCheck(obj.ReserveLenTypeCond);
		}

		/// <summary>
		/// 複製クローン
		/// </summary>
		public DualSurfDataCond Clone()
		{
			// The new object starts from constructor defaults, and Copy then overwrites every
			// setting, including the nested condition.
			DualSurfDataCond obj = new DualSurfDataCond();
			obj.Copy(this);
			return obj;
		}

		/// <summary>
		/// 既定値コピー
		/// </summary>
		/// <returns>コピークラス</returns>
		public static DualSurfDataCond NewDefault()
		{
			// Returns a clone so callers never edit the shared Default.
			return Default.Clone();
		}

		/// <summary>
		/// 既定条件として条件保存指定されている項目について、メンバクラスに既定値を保存します。
		/// </summary>
		public void SaveDefault()
		{
			// Changes what every later NewDefault call returns.
			Default.Copy(this);
		}
	}
}
