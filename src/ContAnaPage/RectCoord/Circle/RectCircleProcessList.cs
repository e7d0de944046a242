/*
 * Builds the circle process page: the constructor creates six calculation processes, wraps each in
 * a ProcessListItem and adds it to List under its own ProcessType. The page reports a resource-key
 * title and the circle function tab type.
 */
using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.ConstRadiusCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.ConstCenterCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.ContactCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.VirtualCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse.Ellipse;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Circle {
	/// <summary>
	/// 円のプロセスページ
	/// </summary>
	[Serializable]
	public class RectCircleProcessList : ContAnaProcessPage {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RectCircleProcessList()
			: base(E_ContAnaProcessType.Circle) {
			// One variable is reused; each process is created and added before the next one
			// replaces it.
			BaseContAnaProcess calcProcess;
			//円
			calcProcess = new CalcCircle();
			this.List.Add(calcProcess.ProcessType, new ProcessListItem((IContAnaProcess)calcProcess));
			//定半径円
			calcProcess = new CalcConstRadiusCircle();
			this.List.Add(calcProcess.ProcessType, new ProcessListItem((IContAnaProcess)calcProcess));
			//定中央部回帰円
			calcProcess = new CalcConstCenterCircle();
			this.List.Add(calcProcess.ProcessType, new ProcessListItem((IContAnaProcess)calcProcess));
			//指定コンタクト位置算出
			calcProcess = new CalcContactCircle();
			this.List.Add(calcProcess.ProcessType, new ProcessListItem((IContAnaProcess)calcProcess));
			//仮想定中心円
			calcProcess = new CalcVirtualCircle();
			this.List.Add(calcProcess.ProcessType, new ProcessListItem((IContAnaProcess)calcProcess));
			//楕円
			calcProcess = new CalcEllipse();
			// The ellipse process is placed on the circle page as well.
			this.List.Add(calcProcess.ProcessType, new ProcessListItem((IContAnaProcess)calcProcess));
		}

		/// <summary>
		/// プロセスページのタイトル
		/// </summary>
		public override string ProcessTitle {
            // The title is a resource key, not display text.
            get { return "Res_Circle"; }
		}

		/// <summary>
		/// 機能ごとのタブ種
		/// </summary>
		public override E_FunctionProcessType FunctionProcessType {
			// Ties this page to the circle tab among the function process types.
			get { return E_FunctionProcessType.Circle; }
		}
	}
}
