using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number
{
	/// <summary>
	/// 0以上9999999以下の値のデータ
	/// </summary>
	public class CheckDoubleNumber0ToPlusLimit : CheckDoubleContAna
	{
		/// <summary>
		/// 値を設定
		/// </summary>
		/// <param name="dData">値</param>
		public CheckDoubleNumber0ToPlusLimit(double dData) : base(dData, 0, 9999999, 0, UnitManager.E_ValueType.D108)
		{
		}
	}
}
