/*
 * Builds the page that groups the deviation output analysis elements. The constructor puts four
 * elements into the inherited List: point, maximum, minimum and information deviation. Each is
 * wrapped in a ProcessListItem and keyed by its own ProcessType. The page passes DeviationPoint to
 * its base, names itself with a title resource key and reports the DeviationOutput function type.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.MinDeviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Output.DeviationInfo;
using System;
using System.Runtime.CompilerServices;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.DeviationPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.MaxDeviation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation.DeviationOutput
{
	/// <summary>
	/// 偏差出力解析要素リスト。
	/// </summary>
	[Serializable]
	public class DeviationOutputList : ContAnaProcessPage
	{
		#region public メソッド

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public DeviationOutputList()
			:base(E_ContAnaProcessType.DeviationPoint)
		{
			// Each element is keyed by its own ProcessType, so the key always matches the type of
			// the item that is stored.
			BaseContAnaProcess oItem = new PointDeviationOutput();
			List.Add(oItem.ProcessType, new ProcessListItem(oItem));

			oItem = new MaxDeviationOutput();
			List.Add(oItem.ProcessType, new ProcessListItem(oItem));

			oItem = new MinDeviationOutput();
			List.Add(oItem.ProcessType, new ProcessListItem(oItem));

			oItem = new DeviationInfoOutput();
			List.Add(oItem.ProcessType, new ProcessListItem(oItem));
		}

		/// <summary>
		/// タイトル。
		/// </summary>
		public override string ProcessTitle
		{
			// This is a resource key in the same Res_ form that ResManager.GetString resolves, not
			// display text.
			get { return "Res_DeviationOutput"; }
		}

		/// <summary>
		/// 解析要素の機能別処理タイプを返します
		/// </summary>
		public override E_FunctionProcessType FunctionProcessType
		{
			get { return E_FunctionProcessType.DeviationOutput; }
		}

		#endregion
	}
}
