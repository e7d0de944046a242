/*
 * Fits a straight line to the selected measurement points and registers the result as surface data
 * through the dual transfer. Overrides supply the process type, resource keys, icon, help id and
 * UI flags; the conditions live in a DualSurfDataCond that is validated, copied and compared
 * together with the base state. AddCalcPoint keeps a single input result and sets UseCalcScope
 * from its type. PreCalc checks the document and recalculation state, then runs GetCalcPointIndex
 * and CalcElement to get the preview end points. Execute repeats the check and calculation, then
 * sets the connection data and builds the translated form data, which Preview draws as a dashed
 * red line.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.Point.PerpendicularFoot;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.LineDualCalc
{
	/// <summary>
	/// 近似平面形状面形データ転写処理クラス
	/// </summary>
	[Serializable]
	public class CalcLineDualSurfData : DualSurfDataCalcElement
	{
		/// <summary>
		/// プレビュー用開始座標
		/// </summary>
		private IRPoint2d moPreviewStartPoint;

		/// <summary>
		/// プレビュー用終了座標
		/// </summary>
		private IRPoint2d moPreviewEndPoint;

		/// <summary>
		/// 近似平面形状面形データ転写条件クラス
		/// </summary>
		private DualSurfDataCond moDualSurfDataCond = DualSurfDataCond.NewDefault();

		/// <summary>
		/// Conditions
		/// </summary>
		[XmlElement(ElementName = "DualSurfDataCond")]
		public DualSurfDataCond DualSurfDataCond
		{
			get
			{
				return moDualSurfDataCond;
			}
			set
			{
				moDualSurfDataCond = value;
			}
		}

		/// <summary>
		/// No extra work here; the condition field is already set from DualSurfDataCond.NewDefault,
		/// so a new process starts from the saved defaults.
		/// </summary>
		public CalcLineDualSurfData()
			: base()
		{
		}

		/// <summary>
		/// データを整合性を確認します。
		/// </summary>
		public override void CheckData()
		{
			// Base data is validated first, then the transfer condition.
			base.CheckData();

			this.DualSurfDataCond.CheckData();
		}

		/// <summary>
		/// データを別のオブジェクトにコピーします。
		/// </summary>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);

			// Throws InvalidCastException if the source is a different process type.
			CalcLineDualSurfData oCalcLineDualSurfData = (CalcLineDualSurfData)oBaseContAnaProcess;
			this.DualSurfDataCond.Copy(oCalcLineDualSurfData.DualSurfDataCond);
		}

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		public override void Init()
		{
			// Passes this process's condition to the Init overload that takes it.
			Init(this.DualSurfDataCond);
		}

		/// <summary>
		/// 既定条件として条件保存指定されている項目について、メンバクラスに既定値を保存します。
		/// </summary>
		public override void SaveDefault()
		{
			base.SaveDefault();

			// Reads the current defaults and writes their UseArc and Arc back into this instance
			// before saving. As a result, this instance's own arc settings are never stored as
			// defaults and are reset. Example: default Arc 10 and current Arc 25 leaves both at
			// 10.
			DualSurfDataCond oIni = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.DualSurfDataCond.NewDefault();
			this.DualSurfDataCond.UseArc = oIni.UseArc;
			this.DualSurfDataCond.Arc = oIni.Arc;

			this.DualSurfDataCond.SaveDefault();
		}

		/// <summary>
		/// 解析システムの処理タイプ
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get
			{
				return E_ContAnaProcessType.LineDualSurfDataTransfer;
			}
		}

		/// <summary>
		/// リソースキー文字列（解析システム名）
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get
			{
				return "Res_LineDualSurfData";
			}
		}

		/// <summary>
		/// アイコン
		/// </summary>
		public override Icon Icon
		{
			get
			{
				return moIcon;
			}
		}

		/// <summary>
		/// 解析システムオブジェクトの生成
		/// </summary>
		/// <returns>解析システムオブジェクト</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcLineDualSurfData();
		}

		/// <summary>
		/// 計算条件ツリーノード追加処理
		/// </summary>
		/// <param name="uRootNode">計算条件ツリーの最上位ノード</param>
		protected override void CalcCondTreeNode(CondTreeNode uRootNode)
		{
			// CalcCondPanel builds a new factory on each access; the node is added only when one
			// is returned.
			CreateCondPanel oCreateCondPanel = this.CalcCondPanel;
			if (oCreateCondPanel != null)
			{
				CondAsyncTreeNode oCondAsyncTreeNode = new CondAsyncTreeNode();
				oCondAsyncTreeNode.MakePanel = oCreateCondPanel;
				oCondAsyncTreeNode.ResKey = "Res_CalculationCond";

				uRootNode.Nodes.Add(oCondAsyncTreeNode);
			}
		}

		/// <summary>
		/// 計算条件入力パネル生成オブジェクト
		/// </summary>
		private CreateCondPanel CalcCondPanel
		{
			get
			{
				// The lambda runs only when invoked, so it reads DualSurfDataCond and
				// SurfMeasData() as they are at that time, not when the node was added.
				return new CreateCondPanel(() =>
				{
					CalcDualSurfDataCondPanel oPanel = new CalcDualSurfDataCondPanel();
                    oPanel.InitData(this.DualSurfDataCond, SurfMeasData(), false);
                    oPanel.TabStop = false;
					return oPanel;
				});
			}
		}

		/// <summary>
		/// インプットタイプの定義情報の取得
		/// </summary>
		public override InputTypeInfo InputTypeInfo
		{
			get
			{
				//形状選択。座標系データ要
				return new InputTypeInfo(E_InputType.FormScope, true, true, false, false, false);
			}
		}

		/// <summary>
		/// 形状の全体選択可かどうか
		/// </summary>
		public override bool IsFormAllSelect
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 再利用機能があるかどうか
		/// </summary>
		public override bool EnabledReentry
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 解析結果が出来る前に形状を表示させるかどうか
		/// </summary>
		public override bool VisibleBeforeCalcResult
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 原点を表示する処理かどうか
		/// </summary>
		public override bool VisibleOrigin
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 計算対象点の登録
		/// </summary>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
			// 計算バッファクリア
			this.CalcPointBuffer.Clear();

			// 計算バッファ登録
			this.CalcPointBuffer.Add(obj);

			// The buffer was just cleared, so it holds only this one input. UseCalcScope is true
			// for an IFormPointResult and false for any other input type.
			IFormPointResult o = obj as IFormPointResult;
			if (o != null)
			{
				DualSurfDataCond.UseCalcScope = true;
			}
			else
			{
				DualSurfDataCond.UseCalcScope = false;
			}
		}

		/// <summary>
		/// 計算を実行できる状態かどうか
		/// </summary>
		public override bool IsExecute
		{
			get
			{
				// Executable as soon as the buffer's point list has at least one entry.
				return !(this.CalcPointBuffer.CalcPointList.Count == 0);
			}
		}

		/// <summary>
		/// 解析用プレビューの実行
		/// </summary>
		/// <param name="oResultDrawControl">結果表示対象</param>
		/// <param name="eLayer">移動対象レイヤー</param>
		public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
		{
			base.Preview(oResultDrawControl, eLayer);

			// Both end points stay null until CalcElement has run, so no line is drawn before a
			// calculation.
			if ((moPreviewStartPoint != null) && (moPreviewEndPoint != null))
			{
				oResultDrawControl.DrawFigureLine(eLayer, moPreviewStartPoint, moPreviewEndPoint, Color.Red, 1f, System.Drawing.Drawing2D.DashStyle.Dash, Brasanor.Selrazo.Tims.Drawing.ArrowCup.ArrowCup_None);
			}
		}

		/// <summary>
		/// 計算実行
		/// </summary>
		private void CalcElement()
		{
			// Fits a line to CalcPoints. A calculation failure is rethrown as TimsErrorException
			// with its message ID and the original exception as the inner exception.
			IRPointArray2d oPointArray = CalcPoints;
			IRLine2d oLine;
			try
			{
				oLine = Line_PointArray.Calc(oPointArray);
			}
			catch (TimsCalcException ex)
			{
				throw new TimsErrorException("E0115624", ex);
			}
			// The preview end points are the perpendicular feet of the first and last points on
			// the fitted line. Example: for the line y=0 with first point (0,1) and last point
			// (4,-1), the end points are (0,0) and (4,0).
			moPreviewStartPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oPointArray[0], oLine);
			moPreviewEndPoint = PerpendicularFoot_PointLine.CalcWithoutZeroCheck(oPointArray[oPointArray.Length() - 1], oLine);
		}

		/// <summary>
		/// 形状登録実行
		/// </summary>
		protected override void Execute()
		{
			// Runs the same transfer check, point-index lookup and line calculation as PreCalc
			// before writing connection data and building the translated form.
			CheckEnableContDataTrans(this.FormNumber, "E0115613");

			GetCalcPointIndex(this.DualSurfDataCond);
			CalcElement();

			SetIConnectDualContAnaData(this.DualSurfDataCond);
			MakeTranslateFormData();
		}

		/// <summary>
		/// 計算実行前の共通処理
		/// </summary>
		public override void PreCalc()
		{
			// The document-level condition check comes before any process-specific check.
			DocumentManager.ActiveDocument.CheckMakeFormDataCond();

			CheckEnableContDataTrans(this.FormNumber, "E0115613");

			// Outside recalculation, a DocumentLinkKey other than -1 stops the run with E0000218;
			// during recalculation this check is skipped.
			if ((!ContAnaManager.IsRecalculation) && (ContAnaManager.DocumentLinkKey != -1))
			{
				throw new TimsErrorException("E0000218");
			}

			GetCalcPointIndex(this.DualSurfDataCond);
			CalcElement();
		}

		/// <summary>
		/// 転写データクラスの生成
		/// </summary>
		/// <returns>転写データクラス</returns>
		protected override IFormDataTranslate NewFormDataTranslate()
		{
			// The translator comes from the Form analysis system object, as its dual-line variant.
			return SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.Form)
				.NewFormDataTranslateDualLine();
		}

		/// <summary>
		/// 説明欄のリソースキー
		/// </summary>
		public override string ExplanationResKey
		{
			get
			{
				return "Res_CalcPointInput";
			}
		}

		/// <summary>
		/// ログ出力する解析処理情報メッセージID
		/// </summary>
		public override string InfoLogId
		{
			get
			{
				return "I0115620";
			}
		}

		/// <summary>
		/// 登録された形状はロックされるかどうか
		/// </summary>
		public override bool ProcessFormFixed
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 計算条件変更メニューが使用できるかどうか
		/// </summary>
		public override bool IsChangeCalcCondMenu
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 解析結果削除メニューが使用できるかどうか
		/// </summary>
		public override bool IsDeleteCalcDataMenu
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 再計算時の対象の解析が実行されているか確認
		/// </summary>
		public override bool RecalcCondCheck(BaseContAnaProcess obj)
		{
			// Base settings are checked first, and any mismatch there ends the check.
			if (base.RecalcCondCheck(obj))
			{
				return true;
			}

			// Throws InvalidCastException if obj is not this process type.
			CalcLineDualSurfData oCalcLineDualSurfData = (CalcLineDualSurfData)obj;
			if (this.DualSurfDataCond.RecalcCondCheck(oCalcLineDualSurfData.DualSurfDataCond))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 要素表示コントロールの状態を取得
		/// </summary>
		/// <returns>要素表示コントロールの状態</returns>
		protected override DisplayCondArray ElementDisplayEnabled
		{
			get
			{
				//キー・作成・更新日・移動指令・面形データ
				return new DisplayCondArray(true, true, false, false, true);
			}
		}

		/// <summary>
		/// ヘルプを表示するＩＤを返します。
		/// </summary>
		/// <returns>ヘルプを表示するＩＤ</returns>
		public override int HelpMapId
		{
			get
			{
				return 1607150300;
			}
		}

		/// <summary>
		/// 解析条件入力一覧に表示させるパネル
		/// </summary>
		protected override CtlConditionview ConditionviewPanel
		{
			get
			{
				// A new panel is created and filled from the current condition on each access.
				CtlDualSurfDataConditionview oPanel = new CtlDualSurfDataConditionview();
                oPanel.InitData(this.DualSurfDataCond, SurfMeasData(), false);
                return oPanel;
			}
		}

		/// <summary>
		/// 計算対象点情報を返却
		/// </summary>
		[XmlIgnore]
		protected override IFormScopeAllResult MeasureCalcPointBuffer
		{
			get
			{
				// Only the first buffer entry is used, and the cast throws InvalidCastException if
				// it is not an IFormScopeAllResult.
				return (IFormScopeAllResult)this.CalcPointBuffer[0];
			}
		}

        // Icon
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual.LineDualCalc.CalcLineDualSurfData), "CalcLineDualSurfData.ico");
	}
}
