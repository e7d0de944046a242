using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle.Angle
{
	/// <summary>
	/// -90度以上90度以下の角度用チェッククラス
	/// </summary>
	public class CheckDoubleAngleMinus90To90 : CheckDoubleContAna
	{
		#region 初期値、データだけ指定
		/// <summary>
		/// 値を設定
		/// </summary>
		public CheckDoubleAngleMinus90To90(double dData) : base(
			dData, UnitChangeFunction.DegreeToRadian(-90), UnitChangeFunction.DegreeToRadian(90), 4,
			UnitManager.E_ValueType.D105)
		{
		}
		#endregion
	}
}
