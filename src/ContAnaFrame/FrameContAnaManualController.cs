/*
 * Keeps a second, separate set of contour-analysis panels, toolbars and dialogs behind a lazily
 * created singleton, together with a manual-input calculation dialog. Because this class creates
 * its own static objects with new, none of them are the instances held by FrameContAnaController,
 * so state set through one controller is not seen through the other. All fields are static and
 * constructed at type initialization, no later than the first read of GetInstance. Properties
 * return those fields unchanged, and only ContAnaResult can be reassigned. Unlike
 * FrameContAnaController, it has no right-click menu manager and no Nom. data edit dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

using Brasanor.Selrazo.Tims.ContAna.CalcManualInput;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	/// 輪郭解析と2Dの撰択ボタンのイベント管理を行うクラス
	/// </summary>
	public sealed class FrameContAnaManualController
	{
		/// <summary>
		/// インスタンス
		/// </summary>
		private static FrameContAnaManualController moInstance;

		/// <summary>
		/// 輪郭解析の左側の評価部より上にある部分
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlContAnaOperation ContAnaOperation
		{
			// Returns this class's own static operation panel, a different object from the one
			// FrameContAnaController returns.
			get { return moContAnaOperation; }
		}

		/// <summary>
		/// 輪郭解析の左側の評価部全体
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CtlContAnaResult ContAnaResult
		{
			// Yields the last value stored by the setter, or the initializer's panel if none was
			// stored.
			get
			{
				return moContAnaResult;
			}
			set
			{
				// Replaces the static field without validation; null is stored as given, and every
				// later read through this controller returns the new value.
				moContAnaResult = value;
			}
		}

		/// <summary>
		/// 手入力データダイアログ
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.CalcManualInput.FrmCalcManualInput ManualDialog
		{
			// The manual-input calculation dialog exists only in this controller; it is created
			// once and the same form object is returned on every call.
			get { return moManualDialog; }
		}

		/// <summary>
		/// ズームの出力先管理
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ContAnaZoomControl ContAnaZoomControl
		{
			get { return moContAnaZoomControl; }
		}

		/// <summary>
		/// ハンドツール(Pan、Zoom)の出力先
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.ContAnaHandControl ContAnaHandControl
		{
			get { return moContAnaHandControl; }
		}

		/// <summary>
		/// 作図センター出力先
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl ContAnaDrawingCenterControl
		{
			// The drawing-center output control and DrawingCenterToolBar are two separate static
			// objects, each returned on its own.
			get { return moContAnaDrawingCenterControl; }
		}

		/// <summary>
		/// 輪郭解析と2Dの撰択ボタンの配置
		/// </summary>
		public FrameContAnaToolBar FrameContAnaToolBar
		{
			get { return moFrameContAnaToolBar; }
		}

		/// <summary>
		/// 拡大切替
		/// </summary>
		public ZoomControl.ZoomToolBar ZoomToolBar
		{
			get { return moZoomToolBar;}
		}

		/// <summary>
		/// ハンドツール
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.HandToolBar HandToolBar
		{
			get { return moHandToolBar; }
		}

		/// <summary>
		///  作図センター切替
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.DrawingCenterToolBar DrawingCenterToolBar
		{
			get { return moDrawingCenterToolBar; }
		}

		/// <summary>
		/// モード切替
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange.ModeChangeToolBar ModeChangeToolBar
		{
			get { return moModeChangeToolBar; }
		}
		
		/// <summary>
		/// 色設定表示
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting.ColorSettingToolBar ColorSettingToolBar
		{
			get { return moColorSettingToolBar; }
		}

		/// <summary>
		/// 全領域表示
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay.AllAreaDisplayToolBar AllAreaDisplayToolBar
		{
			get { return moAllAreaDisplayToolBar; }
		}

		/// <summary>
		/// ロジックパラメータ
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle.ParameterStyleToolBar ParameterStyleToolBar
		{
			// The logic-parameter toolbar is returned from its static field, and no per-frame copy
			// is made.
			get { return moParameterStyleToolBar; }
		}
		
		/// <summary>
		/// アクティブ切替
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange.FrameActiveChangeToolBar FrameActiveChangeToolBar
		{
			get { return moFrameActiveChangeToolBar;}
		}

		/// <summary>
		/// 直交座標切替
		/// </summary>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord.RectCoordToolBar RectCoordToolBar
		{
			get { return moRectCoordToolBar; }
		}

		/// <summary>
		/// 極座標切替(評価 or 比較 or 角度の切替)
		/// </summary>
		public PolarCoord.PolarCoordPolarityToolBar PolarCoordPolarityToolBar
		{
			// The polarity toolbar and the diameter or radius toolbar are two distinct objects,
			// even though both come from the PolarCoord namespace.
			get { return moPolarCoordPolarityToolBar; }
		}

		/// <summary>
		/// 内径 or 外径 or 半径の切替
		/// </summary>
		public ContAnaFrame.PolarCoord.PolarCoordToolBar PolarCoordToolBar
		{
			// Written with the ContAnaFrame prefix, but it resolves to the same PolarCoordToolBar
			// type as the field below.
			get { return moPolarCoordToolBar;}
		}

		/// <summary>
		/// 実体比較
		/// </summary>
		public CollationToolBar CollationToolBar
		{
			get { return moCollationToolBar; }
		}

		/// <summary>
		/// 線分比較
		/// </summary>
		public LineCollationToolBar LineCollationToolBar
		{
			get { return moLineCollationToolBar; }
		}

		// フレーム別のデータ一覧への入出力
		public FormDataOverview.FrmDataOverview FrmDataOverview
		{
			// A single form object is returned for every caller, held in a static field of this
			// class.
			get { return moFrmDataOverview; }
		}

		// フレーム別の条件一覧への入出力
		public Conditionview.FrmConditionview FrmConditionview
		{
			// This follows the same pattern: one static condition-view form for every caller.
			get { return moFrmConditionview; }
		}

		// AIアルゴリズム選択への入出力
		public ContAnaProcess.AI.FrmAISelectProcess FrmAISelectProcess
		{
			// Returns the one AI algorithm selection form held statically by this class, distinct
			// from the one in FrameContAnaController.
			get { return moFrmAISelectProcess; }
		}

		// コントロールを出力先の登録
		private static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlContAnaOperation moContAnaOperation = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlContAnaOperation();
		/// <summary>
		/// Static initializers run in textual order at type initialization; if any constructor here
		/// throws, the class fails with a TypeInitializationException and every later use of it
		/// fails the same way.
		/// </summary>
		private static Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CtlContAnaResult moContAnaResult = new Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CtlContAnaResult();
        /// <summary>
        /// The manual-input dialog is constructed eagerly alongside the panels, whether or not the
        /// dialog is ever read.
        /// </summary>
        private static Brasanor.Selrazo.Tims.ContAna.CalcManualInput.FrmCalcManualInput moManualDialog = new Brasanor.Selrazo.Tims.ContAna.CalcManualInput.FrmCalcManualInput();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ContAnaZoomControl moContAnaZoomControl = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ContAnaZoomControl();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.ContAnaHandControl moContAnaHandControl = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.ContAnaHandControl();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl moContAnaDrawingCenterControl = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl();

		// 個別の設定を登録
		private static FrameContAnaToolBar moFrameContAnaToolBar = new FrameContAnaToolBar();
		/// <summary>
		/// Each toolbar field from here on is built once and shared, so state set on it through one
		/// caller is what all other callers read in this controller.
		/// </summary>
		private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ZoomToolBar moZoomToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ZoomToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.HandToolBar moHandToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.HandToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.DrawingCenterToolBar moDrawingCenterToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.DrawingCenterToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange.ModeChangeToolBar moModeChangeToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange.ModeChangeToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting.ColorSettingToolBar moColorSettingToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting.ColorSettingToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay.AllAreaDisplayToolBar moAllAreaDisplayToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay.AllAreaDisplayToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle.ParameterStyleToolBar moParameterStyleToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle.ParameterStyleToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange.FrameActiveChangeToolBar moFrameActiveChangeToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange.FrameActiveChangeToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord.RectCoordToolBar moRectCoordToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord.RectCoordToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.PolarCoordPolarityToolBar moPolarCoordPolarityToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.PolarCoordPolarityToolBar();
        private static Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.PolarCoordToolBar moPolarCoordToolBar = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.PolarCoordToolBar();
        /// <summary>
        /// The collation toolbar types resolve through the CollationDraw namespaces imported at the
        /// top.
        /// </summary>
        private static CollationToolBar moCollationToolBar = new CollationToolBar();
	    private static LineCollationToolBar moLineCollationToolBar = new LineCollationToolBar();
	    private static FormDataOverview.FrmDataOverview moFrmDataOverview = new FormDataOverview.FrmDataOverview();
		private static Conditionview.FrmConditionview moFrmConditionview = new Conditionview.FrmConditionview();
        /// <summary>
        /// The AI selection form is also created at type initialization; this class has no Nom.
        /// data edit form after it.
        /// </summary>
        private static ContAnaProcess.AI.FrmAISelectProcess moFrmAISelectProcess = new ContAnaProcess.AI.FrmAISelectProcess();

		/// <summary>
		/// インスタンスを取得する為のプロパティ
		/// </summary>
		internal static FrameContAnaManualController GetInstance
		{
			get
			{
				// Creates the instance only while the field is still null, and every later read
				// returns that same object.
				if (moInstance == null)
				{
					// The private constructor is empty, since all state lives in static fields; it
					// only gives callers an object through which to read the instance properties.
					moInstance = new FrameContAnaManualController();
				}
				return moInstance;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private FrameContAnaManualController()
		{
		}
	}
}
