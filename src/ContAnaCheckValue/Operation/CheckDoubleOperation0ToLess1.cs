using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation
{
	/// <summary>
	/// 0以上1未満の実数用チェッククラス
	/// </summary>
	internal class CheckDoubleOperation0ToLess1 : CheckDoubleContAna
	{
		#region 初期値、データ、制限方法だけ指定
		/// <summary>
		/// 値を設定
		/// </summary>
		public CheckDoubleOperation0ToLess1(double dData) : base(dData, 0, 0.9999999, 4,
			UnitManager.E_ValueType.D107)
		{
		}
		#endregion
	}
}
