using Brasanor.Selrazo.Tims.SysCond.UnitChange;



namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation
{
	/// <summary>
	/// 偏差の値が 0.0 ~ 9999999.9999 の範囲内の場合、正常値とする CheckDoubleContAna 派生クラス。
	/// </summary> 
	public class CheckDoubleDeviation0ToPlusLimit : CheckDoubleContAna
	{

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="dData">初期データ値</param>
		public CheckDoubleDeviation0ToPlusLimit(double dData )
			: base(dData,
				0.0,
				9.9999999999e+006,
				4,
				UnitManager.E_ValueType.eDeviation
				)
		{
		}

	}
}
