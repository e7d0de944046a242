using Brasanor.Selrazo.Tims.SysCond.UnitChange;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation
{
	/// <summary>
	/// Operationの値が -100000 ~ 100000 の範囲内の場合、正常値とする CheckDoubleContAna 派生クラス。
	/// </summary> 
	public class CheckDoubleOperationFull : CheckDoubleContAna
	{

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="dData">初期データ値</param>
		public CheckDoubleOperationFull(double dData )
			: base(dData,
				-100000.0,
				 100000.0,
				7,
				UnitManager.E_ValueType.eCount
				)
		{
		}

	}
}
