/*
 * Holds the radius threshold for circle-radius judgment in a readonly range-checking wrapper built
 * with 1000.0, which RadiusValue exposes to XML and copying. A static template instance backs
 * NewDefault and SaveDefault, so a default saved by one caller shapes every later instance created
 * through NewDefault.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius
{
	/// <summary>
	/// 円半径の判定条件
	/// </summary>
	[Serializable()]
	public class CircleRadiusCond
	{
		/// <summary>
		/// 半径値の設定、取得
		/// </summary>
		[NonSerialized()]
		readonly ContAnaCheckValue.CheckDoubleContAna moCheckRadiusValue = new ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(1000.0);

		//=====================================================================
		/// <summary>
		/// 半径値チェック情報
		/// </summary>
		public ContAnaCheckValue.CheckDoubleContAna CheckRadiusValue
		{
			get { return moCheckRadiusValue; }
		}

		/// <summary>
		/// 半径値
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "RadiusValue")]
		public double RadiusValue
		{
			get { return this.moCheckRadiusValue.Data; }
			set { this.moCheckRadiusValue.Data = value; }
		}
	
		/// <summary>
		/// インスタンス初期化処理
		/// </summary>
		public CircleRadiusCond()
		{
		}

		/// <summary>
		/// 設定値判定処理
		/// </summary>
		public void CheckData()
		{

		}

		/// <summary>
		/// 円半径による水準出し判定条件の実態コピー
		/// </summary>
		/// <param name="obj">コピー元</param>
		public void Copy(CircleRadiusCond obj)
		{
			this.RadiusValue = obj.RadiusValue;
		}

		public CircleRadiusCond Clone()
		{
			var ret = new CircleRadiusCond();
			ret.Copy(this);

			return ret;
		}

		/// <summary>
		/// This template is shared by every caller in the process; NewDefault hands out clones, so
		/// callers never hold the template itself.
		/// </summary>
		private static readonly CircleRadiusCond Default = new CircleRadiusCond();
		public static CircleRadiusCond NewDefault()
		{
			return Default.Clone();
		}

		public void SaveDefault()
		{
			// Overwrites the template's radius; for example, saving an instance with RadiusValue
			// 250 makes each later NewDefault return 250 instead of the starting value.
			Default.Copy(this);
		}
	}
}
