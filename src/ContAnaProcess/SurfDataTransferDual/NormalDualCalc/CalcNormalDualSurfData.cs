using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.NormalDualCalc;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.NormalDualCalc {
	/// <summary>
	/// デュアルセンサ側面トレース変換の結果クラスです。
	/// </summary>
	[Serializable]
	public class CalcNormalDualSurfData : DualSurfDataCalcElement {
		private static System.Drawing.Icon moIcon
			= new System.Drawing.Icon(typeof(CalcNormalDualSurfData), "CalcNormalDualSurfData.ico");

		/// <summary>
		/// 実行条件データを取得する。<br />
		/// Get workCond data of Execution Condition.
		/// </summary>
		[XmlElement("DualSurfDataCond")]
		public DualSurfDataCond DualSurfDataCond {
			get { return this.moDualSurfDataCond; }
			set { this.moDualSurfDataCond = value; }
		}

		/// <summary>
		/// データの整合性チェック
		/// </summary>
		public override void CheckData() {
			// 形状データ要素のチェック
			base.CheckData();
			this.DualSurfDataCond.CheckData();
		}

		/// <summary>
		/// 指定したオブジェクトのフィールドやプロパティを自インスタンスへコピーする。<br />
		/// Copies properties and members from the specified object to its instance.
		/// </summary>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess) {
			base.Copy(oBaseContAnaProcess);

			CalcNormalDualSurfData tCalcNormalDualSurfData = (CalcNormalDualSurfData)oBaseContAnaProcess;

			this.DualSurfDataCond.Copy(tCalcNormalDualSurfData.DualSurfDataCond);
		}

		/// <summary>
		/// Saves element default configuration.
		/// </summary>
		public override void SaveDefault() {
			base.SaveDefault();

			// Only UseArc and Arc are reset to their defaults before the condition saves itself as
			// the default.
			DualSurfDataCond tCondTse = DualSurfDataCond.NewDefault();
			this.DualSurfDataCond.UseArc = tCondTse.UseArc;
			this.DualSurfDataCond.Arc = tCondTse.Arc;
			this.DualSurfDataCond.SaveDefault();
		}

		private DualSurfDataCond moDualSurfDataCond = DualSurfDataCond.NewDefault();

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public CalcNormalDualSurfData() {
		}


		/// <summary>
		/// プロセス要素の状態を初期化する。
		/// </summary>
		public override void Init() {
			// Initialization is handed to the base overload, which receives this element's dual
			// condition.
			Init(this.DualSurfDataCond);
		}

		/// <summary>
		/// The way of analysis element.
		/// </summary>
		public override E_ContAnaProcessType ProcessType {
			get { return E_ContAnaProcessType.DualSurfDataTransfer; }
		}

		/// <summary>
		/// Element name resource key
		/// </summary>
		public override string ResKeyContAnaProcessName {
			get { return "Res_NormalDualSurfData"; }
		}

		/// <summary>
		/// Get Icon
		/// </summary>
		public override System.Drawing.Icon Icon {
			get { return CalcNormalDualSurfData.moIcon; }
		}

		/// <summary>
		/// 解析プロセスを作成します。
		/// </summary>
		public override BaseContAnaProcess CreateContAnaProcess() {
			return new CalcNormalDualSurfData();
		}

		/// <summary>
		/// 実行条件ツリーノードを作成します。
		/// </summary>
		protected override void CalcCondTreeNode(CondTreeNode uRootNode) {
			CreateCondPanel tPanelDelegateA = this.CalcCondPanel;

			// A child node is added only when a panel factory exists; this getter always returns
			// one.
			if (tPanelDelegateA != null) {
				// 実行条件
				CondAsyncTreeNode tChild = new CondAsyncTreeNode();
				tChild.MakePanel = tPanelDelegateA;
				tChild.ResKey = "Res_CalculationCond";
				uRootNode.Nodes.Add(tChild);
			}
		}

		/// <summary>
		/// Execution Condition of forms displayed
		/// </summary>
		private CreateCondPanel CalcCondPanel {
			get {
				return delegate() {
					CalcDualSurfDataCondPanel tPanel = new CalcDualSurfDataCondPanel();
					// The panel receives both the condition and the side measurement data; the
					// final false is passed the same way in the condition view below.
					tPanel.InitData(this.DualSurfDataCond, this.SurfMeasData(), false);

					// TabStop初期値falseで
					tPanel.TabStop = false;

					return tPanel;
				};
			}
		}

		/// <summary>
		/// Get parameter that controls the number of calculation points.
		/// </summary>
		public override InputTypeInfo InputTypeInfo {
			get {
				return new InputTypeInfo(E_InputType.FormScope, true, true, false, false, false);
			}
		}

		/// <summary>
		/// Check it is enabled that all form selections.
		/// </summary>
		public override bool IsFormAllSelect {
			get { return true; }
		}

		/// <summary>
		/// Check it is possible to re-enter.
		/// </summary>
		public override bool EnabledReentry {
			get { return false; }
		}

		/// <summary>
		/// セットアップ完了前に演算結果を参照できるか。
		/// </summary>
		public override bool VisibleBeforeCalcResult {
			get { return false; }
		}

		/// <summary>
		/// Check it is visible show original data.
		/// </summary>
		public override bool VisibleOrigin {
			get { return false; }
		}

		/// <summary>
		/// Add calculation points information. <br />
		/// Control the behavior to replace existing calc points are added.
		/// </summary>
		public override void AddCalcPoint(CalcPointInputTypeResult obj) {
			// Only one calculation-point input is kept; a new one replaces the old.
			this.CalcPointBuffer.Clear();
			this.CalcPointBuffer.Add(obj);

			// Is setting the processing using the move and use the scope
			if (obj as IFormPointResult != null) {
				this.DualSurfDataCond.UseCalcScope = true;
			} else {
				this.DualSurfDataCond.UseCalcScope = false;
			}
		}

		/// <summary>
		/// Processing the operation can be performed.
		/// </summary>
		public override bool IsExecute {
			get {
				// Execution needs at least one calculation-point input.
				return this.CalcPointBuffer.CalcPointList.Count != 0;
			}
		}

		/// <summary>
		/// 解析を行います。<br />
		/// 形状データ要素のチェック、形状データの作成を行い演算を行います。
		/// </summary>
		protected override void Execute() {
			// 許可されていない書式番号の解析アルゴリズムを選択しているかチェック
			this.CheckEnableContDataTrans(this.FormNumber, "E0115613");

			// 演算点抽出
			this.GetCalcPointIndex(this.DualSurfDataCond);

			// 側面データの変換
			this.SetIConnectDualContAnaData(this.DualSurfDataCond);

			// 測定結果及び演算結果をFormDataへ変換
			this.MakeTranslateFormData();
		}

		/// <summary>
		/// あらかじめのチェック処理を行います。
		/// </summary>
		public override void PreCalc() {
			// 書式設定のチェック
			DocumentManager.ActiveDocument.CheckMakeFormDataCond();

			// 許可されていない書式番号の解析アルゴリズムを選択しているかチェック
			this.CheckEnableContDataTrans(this.FormNumber, "E0115613");

			// 当書式から演算した場合は、書式もしくはグループは当書式のみ使用可能
            if (!this.ContAnaManager.IsRecalculation && this.ContAnaManager.DocumentLinkKey != -1) {
                // This process may only run from the original data; when the document is linked
                // and this is not a recalculation, it is refused.
                throw new TimsErrorException("E0000218");
            }

			// 演算を行わず演算点を取得して問題ないかチェック
			this.GetCalcPointIndex(this.DualSurfDataCond);
		}

		/// <summary>
		/// Element conversion mounting.
		/// </summary>
		protected override IFormDataTranslate NewFormDataTranslate() {
			// Dual-sensor data is converted through the single-system analysis object's dual
			// translator.
			return SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.SingleSystem).NewFormDataTranslateDual();
		}

		/// <summary>
		/// プロセス内の説明のリソースキーを取得し設定します。
		/// </summary>
		public override string ExplanationResKey {
			get { return "Res_CalcPointInput"; }
		}

		/// <summary>
		/// ログで使用する情報のIDを取得及び設定します。
		/// </summary>
		public override string InfoLogId {
			get { return "I0115610"; }
		}

		/// <summary>
		/// Returns whether the element is fixed form to reference.
		/// </summary>
		public override bool ProcessFormFixed {
			// Unlike the single-sensor element, this element always stays fixed to its reference
			// form.
			get { return true; }
		}

		/// <summary>
		/// Whether to allowing or not the change of the execution condition menu.
		/// </summary>
		public override bool IsChangeCalcCondMenu {
			get { return true; }
		}

		/// <summary>
		/// Whether to allow or not the calculation data removal menu.
		/// </summary>
		public override bool IsDeleteCalcDataMenu {
			get { return true; }
		}

		/// <summary>
		/// Whether conditions and whether or not it is equal to the conditions required for the re-calculation.
		/// </summary>
		public override bool RecalcCondCheck(BaseContAnaProcess obj) {
			if (base.RecalcCondCheck(obj)) {
				return true;
			}

			// The cast assumes obj is the same process type; any other type throws
			// InvalidCastException.
			CalcNormalDualSurfData tCalcNormalDualSurfData = (CalcNormalDualSurfData)obj;
			if (this.DualSurfDataCond.RecalcCondCheck(tCalcNormalDualSurfData.DualSurfDataCond)) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// 要素の表示制御情報
		/// </summary>
		protected override DisplayCondArray ElementDisplayEnabled {
			get {
				return new DisplayCondArray(true, true, false, false, true);
			}
		}

		/// <summary>
		/// ヘルプのマップIDを取得します。
		/// </summary>
		public override int HelpMapId {
			get { return 1607150100; }
		}

		/// <summary>
		/// 演算条件書式を表示するパネルを取得する。
		/// </summary>
		protected override CtlConditionview ConditionviewPanel {
			get {
				CtlDualSurfDataConditionview tPanel = new CtlDualSurfDataConditionview();
				tPanel.InitData(this.DualSurfDataCond, this.SurfMeasData(), false);

				return tPanel;
			}
		}

		/// <summary>
		/// 書式選択方法で指定する演算点情報を取得する。
		/// </summary>
		[XmlIgnore]
		protected override IFormScopeAllResult MeasureCalcPointBuffer {
			// The cast assumes the single buffered input implements IFormScopeAllResult and that
			// the buffer is not empty.
			get { return (IFormScopeAllResult)this.CalcPointBuffer[0]; }
		}

	}
}
