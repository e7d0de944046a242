/*
 * Builds the catalogue of form (profile) processes offered on the rectangular-coordinate page. The
 * constructor hands FormComposition to the base as this page's process type. It then creates one
 * instance of each of ten form processes, in a fixed order. Each instance is wrapped in a
 * ProcessListItem and added to the inherited List, keyed by that instance's own ProcessType. The
 * two overridden properties supply the page's title resource key and mark the page as belonging to
 * the FormProcess function group.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPackageComposition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialDelete;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LambdaSFilter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection.Nut;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection.Screw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.MirrorInverse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.Smoothing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.FormProcess
{
	/// <summary>
	/// 形状演算List
	/// </summary>
	[Serializable]
	public class RectFormProcessProcessList : ContAnaProcessPage
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RectFormProcessProcessList()
			: base(E_ContAnaProcessType.FormComposition)
		{
			// One variable is reused for every entry. Each block replaces it with a new process
			// before adding that process, so no entry shares an instance with another.
			BaseContAnaProcess oBaseContAnaProcess;

			// 一括合成演算
			oBaseContAnaProcess = new CalcFormPackageComposition();
			// The key is read from the same object that is wrapped. The key and the item therefore
			// always agree, and no separate constant needs updating when a process is added.
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 合成演算
			oBaseContAnaProcess = new CalcFormComposition();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 部分合成演算
			oBaseContAnaProcess = new CalcFormPartialComposition();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 部分削除演算
			oBaseContAnaProcess = new CalcFormPartialDelete();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 進み角投影演算（ネジ）
			oBaseContAnaProcess = new CalcLeadAngleProjectionScrew();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 進み角投影演算（ナット）
			oBaseContAnaProcess = new CalcLeadAngleProjectionNut();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// ミラー反転演算
			oBaseContAnaProcess = new CalcMirrorInverse();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 平滑化演算
			oBaseContAnaProcess = new CalcSmoothing();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// λsフィルタ演算
			oBaseContAnaProcess = new CalcLambdaSFilter();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));

			// 角度展開演算
			oBaseContAnaProcess = new CalcPolarDevelop();
			this.List.Add(
				oBaseContAnaProcess.ProcessType,
				new ProcessListItem(oBaseContAnaProcess));
		}

		/// <summary>
		/// プロセスタイトル
		/// </summary>
		public override string ProcessTitle
		{
			get
			{
				// This is a resource key, not display text; it is resolved to the localized title
				// elsewhere.
				return "Res_ProfileOperation";
			}
		}

		/// <summary>
		/// 関数群プロセスの区分
		/// </summary>
		public override E_FunctionProcessType FunctionProcessType
		{
			get
			{
				// Places this page in the FormProcess group, as opposed to its base process type
				// FormComposition.
				return E_FunctionProcessType.FormProcess;
			}
		}
	}
}
