using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
	/// <summary>
	/// マイナス値とプラス値の角度用チェックデータ
	/// </summary>
	public class CheckDoubleAngleMinusLimitToPlusLimit : CheckDoubleContAna
	{
		#region 初期値、データだけ指定
		/// <summary>
		/// 値を設定
		/// </summary>
		public CheckDoubleAngleMinusLimitToPlusLimit(double dData) : base(
			dData, UnitChangeFunction.DegreeToRadian(-10000), UnitChangeFunction.DegreeToRadian(10000), 4,
			UnitManager.E_ValueType.D105)
		{
		}
		#endregion
	}
}
