using Brasanor.Selrazo.Tims.SysCond.UnitChange;



namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis
{
	/// <summary>
	/// X軸の値が -最大 ~ 最大 の範囲内の場合、正常値とする CheckDoubleContAna 派生クラス。
	/// </summary> 
	public class CheckDoubleXFull : CheckDoubleContAna
	{

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="dData">初期データ値</param>
		public CheckDoubleXFull(double dData )
			: base(dData,
				double.MinValue,
				double.MaxValue,
				4,
				UnitManager.E_ValueType.eX
				)
		{
		}

	}
}
