/*
 * Holds one standard condition for the surface-data transfer: the search range for matching data
 * in the approximate-plane calculation. The value is stored in a check object, and the EffectRange
 * property reads and writes it for XML. It follows the same default pattern as the other condition
 * classes: a static Default instance, NewDefault cloning it, and SaveDefault overwriting it.
 * RecalcCondCheck reports true when the two ranges differ under JudgeConstant.IsEqual.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer
{
	/// <summary>
	/// 近似平面形状面形データ転写標準条件設定クラス
	/// </summary>
	public class CalcSurfDataNominalCond
	{
		/// <summary>
		/// 近似面計算における、該当データ検索範囲チェック
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckEffectRange = new Tims.ContAna.ContAnaCheckValue.Deviation.CheckDoubleDeviationGreater0ToPlusLimit(1.0);

		/// <summary>
		/// 近似面計算における、該当データ検索範囲チェック
		/// </summary>
		public CheckDoubleContAna CheckEffectRange
		{
			get
			{
				return moCheckEffectRange;
			}
		}

		/// <summary>
		/// 近似面計算における、該当データ検索範囲
		/// </summary>
		[XmlElement(ElementName = "EffectRange")]
		public double EffectRange
		{
			get
			{
				return moCheckEffectRange.Data;
			}
			set
			{
				moCheckEffectRange.Data = value;
			}
		}

		/// <summary>
		/// 既定値
		/// </summary>
		private static readonly CalcSurfDataNominalCond Default = new CalcSurfDataNominalCond();

		/// <summary>
		/// 近似平面形状面形データ転写条件設定クラス
		/// </summary>
		public CalcSurfDataNominalCond()
		{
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
		public void Copy(CalcSurfDataNominalCond obj)
		{
			// Only the value is copied; the check object with its limits stays the one this
			// instance created.
			EffectRange = obj.EffectRange;
		}

		/// <summary>
		/// 再計算時に前回のデータを使用できるか
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>使用できない場合はtrue</returns>
		public bool RecalcCondCheck(CalcSurfDataNominalCond obj)
		{
			// Uses the shared tolerance comparison instead of exact double equality.
			if (!JudgeConstant.IsEqual(obj.EffectRange, this.EffectRange))
			{
				//近似面計算における、該当データ検索範囲の設定が異なっている場合、再計算不可と判定する
				return true;
			}

			return false;
		}

		/// <summary>
		/// 複製クローン
		/// </summary>
		public CalcSurfDataNominalCond Clone()
		{
			CalcSurfDataNominalCond obj = new CalcSurfDataNominalCond();
			obj.Copy(this);
			return obj;
		}

		/// <summary>
		/// 既定値コピー
		/// </summary>
		/// <returns>コピークラス</returns>
		public static CalcSurfDataNominalCond NewDefault()
		{
			// Returns a clone so the shared Default cannot be changed through the returned object.
			return Default.Clone();
		}

		/// <summary>
		/// 既定条件として条件保存指定されている項目について、メンバクラスに既定値を保存します。
		/// </summary>
		public void SaveDefault()
		{
			// Replaces the shared default range used by later NewDefault calls.
			Default.Copy(this);
		}
	}
}
