/*
 * Holds one shared set of contour-analysis panels, toolbars and dialogs and hands them out through
 * a single lazily created controller instance. Every backing field is static and built with new in
 * its initializer, so all of these objects are constructed when the type is initialized, no later
 * than the first read of GetInstance, and they stay for the rest of the process. Each property
 * simply returns its static field, and only ContAnaResult can be replaced. Callers reach
 * everything through GetInstance because the constructor is private.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	/// 輪郭解析と2Dの撰択ボタンのイベント管理を行うクラス
	/// 2D輪郭切替
	/// </summary>
	public sealed class FrameContAnaController
	{
		/// <summary>
		/// インスタンス
		/// </summary>
		private static FrameContAnaController moInstance;

		/// <summary>
		/// 右クリックメニュー管理クラス
		/// </summary>
		public RightClickMenu.CtlRightClickMenuManager CtlRightClickMenuManager
		{
			// Returns the static right-click menu manager; of the two controllers shown, only this
			// one holds such a manager, and the manual controller has no such member.
			get { return moCtlRightClickMenuManager; }
		}

		/// <summary>
		/// 輪郭解析の左側の評価部より上にある部分
		/// </summary>
		public ContAnaOperationPanel.CtlContAnaOperation  ContAnaOperation
		{
			// Reads the static field directly, so the same operation panel object is returned on
			// every call for the life of the process.
			get { return moContAnaOperation; }
		}

		/// <summary>
		/// 輪郭解析の左側の評価部全体
		/// </summary>
		public ContAnaResultPanel.CtlContAnaResult ContAnaResult
		{
			// Returns whatever the setter last stored, or the object created by the static
			// initializer if nothing was set.
			get
			{
				return moContAnaResult;
			}
			set
			{
				// Overwrites the shared static field with no null check, so a null or a new panel
				// becomes what every later caller of this getter sees, and the previous panel is
				// no longer referenced here.
				moContAnaResult = value;
			}
		}

		/// <summary>
		/// ズームの出力先管理
		/// </summary>
		public ZoomControl.ContAnaZoomControl ContAnaZoomControl
		{
			get { return moContAnaZoomControl; }
		}

		/// <summary>
		/// ハンドツール(Pan、Zoom)の出力先
		/// </summary>
		public SmartToolBar.HandTool.ContAnaHandControl ContAnaHandControl
		{
			get { return moContAnaHandControl; }
		}

		/// <summary>
		/// 作図センター出力先
		/// </summary>
		public SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl  ContAnaDrawingCenterControl
		{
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
		public SmartToolBar.HandTool.HandToolBar HandToolBar
		{
			get { return moHandToolBar; }
		}

		/// <summary>
		///  作図センター切替
		/// </summary>
		public SmartToolBar.DrawingCenter.DrawingCenterToolBar DrawingCenterToolBar
		{
			get { return moDrawingCenterToolBar; }
		}

		/// <summary>
		/// モード切替
		/// </summary>
		public SmartToolBar.ModeChange.ModeChangeToolBar ModeChangeToolBar
		{
			get { return moModeChangeToolBar; }
		}
		
		/// <summary>
		/// 色設定表示
		/// </summary>
		public SmartToolBar.ColorSetting.ColorSettingToolBar ColorSettingToolBar
		{
			get { return moColorSettingToolBar; }
		}

		/// <summary>
		/// 全領域表示
		/// </summary>
		public SmartToolBar.AllAreaDisplay.AllAreaDisplayToolBar AllAreaDisplayToolBar
		{
			get { return moAllAreaDisplayToolBar; }
		}

		/// <summary>
		/// ロジックパラメータ
		/// </summary>
		public SmartToolBar.ParameterStyle.ParameterStyleToolBar ParameterStyleToolBar
		{
			get { return moParameterStyleToolBar; }
		}
		
		/// <summary>
		/// アクティブ切替
		/// </summary>
		public SmartToolBar.FrameActiveChange.FrameActiveChangeToolBar FrameActiveChangeToolBar
		{
			get { return moFrameActiveChangeToolBar;}
		}

		/// <summary>
		/// 直交座標切替
		/// </summary>
		public RectCoord.RectCoordToolBar RectCoordToolBar
		{
			get { return moRectCoordToolBar; }
		}

		/// <summary>
		/// 極座標切替(評価 or 比較 or 角度の切替)
		/// </summary>
		public PolarCoord.PolarCoordPolarityToolBar PolarCoordPolarityToolBar
		{
			get { return moPolarCoordPolarityToolBar; }
		}

		/// <summary>
		/// 内径 or 外径 or 半径の切替
		/// </summary>
		public PolarCoord.PolarCoordToolBar PolarCoordToolBar
		{
			get { return moPolarCoordToolBar;}
		}

		/// <summary>
		/// 実体比較
		/// </summary>
		public CollationToolBar CollationToolBar
		{
			// The substantial and line collation toolbar types come from the CollationDraw
			// namespaces imported at the top.
			get { return moCollationToolBar; }
		}

		/// <summary>
		/// 線分比較
		/// </summary>
		public LineCollationToolBar LineCollationToolBar
		{
			get { return moLineCollationToolBar; }
		}

		/// <summary>
		/// フレーム別のデータ一覧への入出力
		/// </summary>
		public FormDataOverview.FrmDataOverview FrmDataOverview
		{
			get { return moFrmDataOverview; }
		}

		/// <summary>
		/// フレーム別の条件一覧への入出力
		/// </summary>
		public Conditionview.FrmConditionview FrmConditionview
		{
			get { return moFrmConditionview; }
		}

		/// <summary>
		/// AIアルゴリズム選択への入出力
		/// </summary>
		public ContAnaProcess.AI.FrmAISelectProcess FrmAISelectProcess
		{
			get { return moFrmAISelectProcess; }
		}

		/// <summary>
		/// Nom.データ編集入出力
		/// </summary>
		public NomDataEdit.FrmNomDataEdit NomDataEditDialog
		{
			get { return moNomDataEditDialog; }
		}

		// コントロールを出力先の登録
		private static RightClickMenu.CtlRightClickMenuManager moCtlRightClickMenuManager = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu.CtlRightClickMenuManager();
		/// <summary>
		/// Static initializers run in textual order during type initialization; if any constructor
		/// here throws, the class fails with a TypeInitializationException and every later access
		/// to it fails the same way.
		/// </summary>
		private static ContAnaOperationPanel.CtlContAnaOperation moContAnaOperation = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlContAnaOperation();
		/// <summary>
		/// This is the default result panel, and it stays the one returned until the ContAnaResult
		/// setter replaces it.
		/// </summary>
		private static ContAnaResultPanel.CtlContAnaResult moContAnaResult = new Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CtlContAnaResult();
		private static ZoomControl.ContAnaZoomControl moContAnaZoomControl = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ContAnaZoomControl();
		private static SmartToolBar.HandTool.ContAnaHandControl moContAnaHandControl = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.ContAnaHandControl();
		private static SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl moContAnaDrawingCenterControl = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl();

		// 個別の設定を登録
		private static FrameContAnaToolBar moFrameContAnaToolBar = new FrameContAnaToolBar();
		/// <summary>
		/// Each toolbar object from here down is created once and shared, so any state set on it
		/// through one caller is what every other caller reads.
		/// </summary>
		private static ZoomControl.ZoomToolBar moZoomToolBar = new ZoomControl.ZoomToolBar();
		private static SmartToolBar.HandTool.HandToolBar moHandToolBar = new SmartToolBar.HandTool.HandToolBar();
		private static SmartToolBar.DrawingCenter.DrawingCenterToolBar moDrawingCenterToolBar = new SmartToolBar.DrawingCenter.DrawingCenterToolBar();
		private static SmartToolBar.ModeChange.ModeChangeToolBar moModeChangeToolBar = new SmartToolBar.ModeChange.ModeChangeToolBar();
		private static SmartToolBar.ColorSetting.ColorSettingToolBar moColorSettingToolBar = new SmartToolBar.ColorSetting.ColorSettingToolBar();
		private static SmartToolBar.AllAreaDisplay.AllAreaDisplayToolBar moAllAreaDisplayToolBar = new SmartToolBar.AllAreaDisplay.AllAreaDisplayToolBar();
		private static SmartToolBar.ParameterStyle.ParameterStyleToolBar moParameterStyleToolBar = new SmartToolBar.ParameterStyle.ParameterStyleToolBar();
		private static SmartToolBar.FrameActiveChange.FrameActiveChangeToolBar moFrameActiveChangeToolBar = new SmartToolBar.FrameActiveChange.FrameActiveChangeToolBar();
		private static RectCoord.RectCoordToolBar moRectCoordToolBar = new RectCoord.RectCoordToolBar();
		private static PolarCoord.PolarCoordPolarityToolBar moPolarCoordPolarityToolBar = new PolarCoord.PolarCoordPolarityToolBar();
		private static PolarCoord.PolarCoordToolBar moPolarCoordToolBar = new PolarCoord.PolarCoordToolBar();
		private static CollationToolBar moCollationToolBar = new CollationToolBar();
	    private static LineCollationToolBar moLineCollationToolBar = new LineCollationToolBar();
	    /// <summary>
	    /// The data overview, condition view, AI selection and Nom. data edit forms are constructed
	    /// here at type initialization, whether or not a caller ever reads them.
	    /// </summary>
	    private static FormDataOverview.FrmDataOverview moFrmDataOverview = new FormDataOverview.FrmDataOverview();
		private static Conditionview.FrmConditionview moFrmConditionview = new Conditionview.FrmConditionview();
        private static ContAnaProcess.AI.FrmAISelectProcess moFrmAISelectProcess = new ContAnaProcess.AI.FrmAISelectProcess();
        /// <summary>
        /// Only this controller exposes a Nom. data edit dialog; the manual controller has no
        /// counterpart.
        /// </summary>
        private static NomDataEdit.FrmNomDataEdit moNomDataEditDialog = new NomDataEdit.FrmNomDataEdit();

		/// <summary>
		/// インスタンスを取得する為のプロパティ
		/// </summary>
		internal static FrameContAnaController GetInstance
		{
			get
			{
				// The instance is created only on the first read that finds the field null, and
				// later reads return the same object.
				if (moInstance == null)
				{
					// The private constructor does nothing, since all state lives in the static
					// fields above.
					moInstance = new FrameContAnaController();
				}
				return moInstance;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private FrameContAnaController()
		{
		}
	}
}
