using Brasanor.Selrazo.Tims.SysCond.UnitChange;



namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation
{
	/// <summary>
	/// 偏差の値が -9999999.9999 ~ 9999999.9999 の範囲内の場合、正常値とする CheckDoubleContAna 派生クラス。
	/// </summary> 
	public class CheckDoubleDeviationMinusLimitToPlusLimit : CheckDoubleContAna
	{

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="dData">初期データ値</param>
		public CheckDoubleDeviationMinusLimitToPlusLimit(double dData )
			: base(dData,
				-9.9999999999e6,
				 9.9999999999e6,
				4,
				UnitManager.E_ValueType.eDeviation
				)
		{
		}

	}
}
