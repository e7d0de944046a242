using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Area
{
	/// <summary>
	/// 全ての値をとれる面積用チェックデータ
	/// </summary>
	public class CheckDoubleAreaFull : CheckDoubleContAna
	{
		#region 初期値、データだけ指定
		/// <summary>
		/// 値を設定
		/// </summary>
		public CheckDoubleAreaFull(double dData) : base(
			dData, double.MinValue, double.MaxValue, 4, UnitManager.E_ValueType.D104)
		{
		}
		#endregion
	}
}
