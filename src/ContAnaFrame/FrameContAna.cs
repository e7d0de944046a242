/*
 * Implements the ContAna frame that sits in a document. It keeps the frame's persisted settings:
 * background colours, display and collation mode, drawing conditions and the manual-input window
 * state. From FrameDisplayManager it picks a display controller for the current mode pair, and it
 * sends rendering and zoom, hand and drawing-centre work to that controller. The toolbar, the
 * operation and result panels and those controls are not held per frame; they come from one of two
 * singleton controllers, chosen by the Manual flag. BeforeDisplay creates the frame control once
 * and then calls ChangeDisplayController, which unhooks the old controller, builds and sizes the
 * new one's draw area and subscribes this frame's handlers again; EventCancel and BeforeDelete
 * undo those subscriptions. A hidden frame releases its draw area after use, and version hooks
 * adjust stored display values when older files are loaded.
 */
using Brasanor.Selrazo.Tims.ContAna.CommonFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// フレーム
    /// </summary>
    [Serializable]
    sealed public class FrameContAna : Frame, IEventCancellation
    {
        #region メンバ定数
        /// <summary>
        /// Default width and height in millimetres that the constructor applies, 180 by 90, which
        /// lies inside the size limits below.
        /// </summary>
        [NonSerialized]
        private readonly SizeDouble moDefalutSize = new SizeDouble(180, 90);  // [mm]

        /// <summary>
        /// Minimum and maximum sizes passed to the base constructor, so a frame can be 45 to 420 mm
        /// in each direction until ExtentionMaxValueFrameSize lifts both maximums.
        /// </summary>
        private const float SIZE_MIN_WIDTH = 45.0F;		// フレーム幅の最小値 [mm] 
        private const float SIZE_MIN_HEIGHT = 45.0F;		// フレーム高さの最小値 [ｍｍ]
        private const float SIZE_MAX_WIDTH = 420.0F;		// フレーム幅の最大値 [ｍｍ]
        private const float SIZE_MAX_HEIGHT = 420.0F;		// フレーム高さの最大値 [ｍｍ]
        #endregion

        #region メンバ変数
        /// <summary>
        /// Colour holders are excluded from binary serialization; XML persistence goes through the
        /// ARGB int properties, because the Color properties are marked XmlIgnore.
        /// </summary>
        [NonSerialized]
        private CheckColor moInfoBackColor = new CheckColor(Color.White);

        [NonSerialized]
        private CheckColor moDataBackColor = new CheckColor(Color.White);

        /// <summary>
        /// フレーム情報表示コントロール
        /// </summary>
        [NonSerialized]
        private CtlFrameContAna moCtlFrameContAna;

        /// <summary>
        /// デフォルト設定
        /// </summary>
        private static readonly FrameContAna Default = new FrameContAna();
        #endregion

        #region プロパティ
        /// <summary>
        /// [設定保存有]
        /// 情報エリア背景色判定クラス
        /// </summary>
        /// <value>The check info back color.</value>
        public CheckColor CheckInfoBackColor
        {
            // Returns the holder itself, so changes made through it alter this frame's colour;
            // XmlSerializer does not write a get-only property like this one.
            get { return (this.moInfoBackColor); }
        }

        /// <summary>
        /// [設定保存有]
        /// 情報エリア背景色
        /// </summary>
        /// <value>The color of the information back.</value>
        [System.Xml.Serialization.XmlIgnore]
        public Color InfoBackColor
        {
            // Color view of the same holder as InfoBackColorArgb, so setting either changes both;
            // only the int form reaches XML.
            get { return (this.moInfoBackColor.Color); }
            set { this.moInfoBackColor.Color = value; }
        }

        /// <summary>
        /// [設定保存有]
        /// 情報エリア背景色ARGB
        /// </summary>
        /// <value>The information back color ARGB.</value>
        [System.Xml.Serialization.XmlElement(ElementName = "InfoBackColorArgb")]
        public int InfoBackColorArgb
        {
            // Serialized form of the info area colour; Copy also transfers the colour through this
            // int rather than through the Color property.
            get { return (this.moInfoBackColor.Argb); }
            set { this.moInfoBackColor.Argb = value; }
        }

        /// <summary>
        /// [設定保存有]
        /// データエリア背景色判定クラス
        /// </summary>
        /// <value>The check data back color.</value>
        public CheckColor CheckDataBackColor
        {
            get { return (this.moDataBackColor); }
        }

        /// <summary>
        /// [設定保存有]
        /// データエリア背景色
        /// </summary>
        /// <value>The color of the data back.</value>
        [System.Xml.Serialization.XmlIgnore]
        public Color DataBackColor
        {
            get { return (this.moDataBackColor.Color); }
            set { this.moDataBackColor.Color = value; }
        }

        /// <summary>
        /// データエリア背景色 ARGB
        /// </summary>
        /// <value>The data back color ARGB.</value>
        [System.Xml.Serialization.XmlElement(ElementName = "DataBackColorArgb")]
        public int DataBackColorArgb
        {
            // Same arrangement as the info area colour: the int is what XML stores and what Copy
            // reads and writes.
            get { return (this.moDataBackColor.Argb); }
            set { this.moDataBackColor.Argb = value; }
        }

        /// <summary>
        /// ツールバー GetInstance
        /// </summary>
        /// <value>The frame cont ana tool bar.</value>
        public FrameContAnaToolBar FrameContAnaToolBar
        {
            get
            {
                // The toolbar, zoom, hand, drawing-centre, operation and result accessors all
                // branch the same way: a manual frame uses the FrameContAnaManualController
                // singleton and any other frame uses FrameContAnaController. Frames in the same
                // mode therefore share one instance, and Manual must be set before any of these is
                // read.
                if (this.Manual)
                {
                    return FrameContAnaManualController.GetInstance.FrameContAnaToolBar;
                }
                return FrameContAnaController.GetInstance.FrameContAnaToolBar;
            }
        }

        /// <summary>
        /// 拡大縮小操作
        /// </summary>
        /// <value>The zoom control.</value>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ContAnaZoomControl ZoomControl
        {
            get
            {
                if (this.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ContAnaZoomControl;
                }
                return FrameContAnaController.GetInstance.ContAnaZoomControl;
            }
        }

        /// <summary>
        /// 拡大縮小操作のクリア
        /// </summary>
        public void ClearZoomInOut()
        {
            // Forwards to whichever zoom control Manual selects; the hand and drawing-centre
            // clears below work the same way.
            this.ZoomControl.ClearZoomInOut();
        }

        /// <summary>
        /// Gets the hand control.
        /// </summary>
        /// <value>The hand control.</value>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.ContAnaHandControl HandControl
        {
            get
            {
                if (this.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ContAnaHandControl;
                }
                return FrameContAnaController.GetInstance.ContAnaHandControl;
            }
        }

        /// <summary>
        /// Clears the hand.
        /// </summary>
        public void ClearHand()
        {
            this.HandControl.ClearHand();
        }

        /// <summary>
        /// Gets the drawing center control.
        /// </summary>
        /// <value>The drawing center control.</value>
        public Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter.ContAnaDrawingCenterControl DrawingCenterControl
        {
            get
            {
                if (this.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ContAnaDrawingCenterControl;
                }
                return FrameContAnaController.GetInstance.ContAnaDrawingCenterControl;
            }
        }

        /// <summary>
        /// Clears the drawing center.
        /// </summary>
        public void ClearDrawingCenter()
        {
            this.DrawingCenterControl.ClearDrawingCenter();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FrameContAna"/> is manual.
        /// </summary>
        /// <value><c>true</c> if manual; otherwise, <c>false</c>.</value>
        public bool Manual
        {
            get { return (this.mtManual); }
            set { this.mtManual = value; }
        }
        /// <summary>
        /// Excluded from binary serialization and false by default, so a newly created or
        /// deserialized frame uses the normal controllers until this is set.
        /// </summary>
        [NonSerialized]
        private bool mtManual;

        /// <summary>
        /// オペレーションパネル
        /// </summary>
        /// <value>The ct l cont ana operation.</value>
        public CtlContAnaOperation CtlContAnaOperation
        {
            get
            {
                if (this.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ContAnaOperation;
                }
                return FrameContAnaController.GetInstance.ContAnaOperation;
            }
        }

        /// <summary>
        /// 結果表示パネル
        /// </summary>
        /// <value>The ct l cont ana result.</value>
        public CtlContAnaResult CtlContAnaResult
        {
            get
            {
                if (this.Manual)
                {
                    return FrameContAnaManualController.GetInstance.ContAnaResult;
                }
                return FrameContAnaController.GetInstance.ContAnaResult;
            }
        }

        /// <summary>
        /// DisplayMode
        /// </summary>
        /// <value>The display mode.</value>
        [System.Xml.Serialization.XmlElement(ElementName = "DisplayMode")]
        public E_ContAnaCoordinateMode DisplayMode
        {
            // DisplayMode and CollationMode together choose the display controller; a new value
            // has no effect until ChangeDisplayController or ExecChangeDisplayModeEvent runs.
            get { return (this.moCheckDisplayMode.Data); }
            set { this.moCheckDisplayMode.Data = value; }
        }
        /// <summary>
        /// Starts as RectCoord; NewDefault also forces this value after copying the saved defaults.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_ContAnaCoordinateMode>
            moCheckDisplayMode = new CheckEnum<E_ContAnaCoordinateMode>(E_ContAnaCoordinateMode.RectCoord);

        /// <summary>
        /// CollationMode
        /// </summary>
        /// <value>The collation mode.</value>
        [System.Xml.Serialization.XmlElement(ElementName = "CollationMode")]
        public E_CollationMode CollationMode
        {
            get { return (this.moCheckCollationMode.Data); }
            set { this.moCheckCollationMode.Data = value; }
        }
        /// <summary>
        /// Starts as SubstantialDraw.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_CollationMode>
            moCheckCollationMode = new CheckEnum<E_CollationMode>(E_CollationMode.SubstantialDraw);

        /// <summary>
        /// Raised by ExecChangeDisplayModeEvent after the new controller is in place, carrying both
        /// the display and the collation mode.
        /// </summary>
        public event EventHandler<DisplayModeEventArgs> ChangeDisplayModeEvent;
        

        /// <summary>
        /// 表示モード変更のイベント実行
        /// </summary>
        public void ExecChangeDisplayModeEvent()
        {
            // The controller is switched before subscribers are notified, so they already see the
            // new ActiveController; the switch happens even when nobody is subscribed.
            this.ChangeDisplayController();

            if (this.ChangeDisplayModeEvent != null)
            {
                DisplayModeEventArgs e = new DisplayModeEventArgs(this.DisplayMode, this.CollationMode);
                this.ChangeDisplayModeEvent(this, e);
            }
        }

        /// <summary>
        /// Holds the RectCoord, PolarCoord, SubstantialDraw and LineDraw controllers that
        /// GetDisplayController, UpdateCalc and the version updates work on; it is persisted
        /// through the XML property rather than by binary serialization.
        /// </summary>
        [NonSerialized]
        [Using]
        private FrameDisplayManager moFrameDisplayManager = new FrameDisplayManager();

        /// <summary>
        /// Raised by FrameContAnaDisplayFrame when the manual display path applies, with empty
        /// arguments.
        /// </summary>
        public event EventHandler<System.EventArgs> ChangeManualModeDisplayFrame;
        
        /// <summary>
        /// 2014/11/06 Manual時の表示フレームの変更イベント
        /// </summary>
        public void ExecChangeManualModeDisplayFrame()
        {
            // With no subscribers the call does nothing.
            if (this.ChangeManualModeDisplayFrame != null)
            {
                this.ChangeManualModeDisplayFrame(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// 解除
        /// </summary>
        public void EventCancel()
        {
            // This frame's handlers are detached first, and then the active controller cancels its
            // own; before any controller has been chosen both steps do nothing.
            this.ChangeDisplayModeEventDelete();

            if (this.ActiveController != null)
            {
                this.ActiveController.EventCancel();
            }
        }

        /// <summary>
        /// 表示コントローラ変更時のイベント解除
        /// </summary>
        private void ChangeDisplayModeEventDelete()
        {
            if (this.ActiveController != null)
            {
                // Every handler removed here is added again in ChangeDisplayController. Removing a
                // handler that is not subscribed has no effect, so the pair keeps exactly one
                // subscription of each.
                this.ActiveController.ChangeImageUpdateEvent -= new EventHandler<EventArgs>(this.OnUpdateImageFrameControl);
                this.ActiveController.ChangeCommentEvent -= new EventHandler<Document.Events.CommentEventArgs>(this.OnChangeComment);
                // ContAnaManager reads the first FormDataList entry, so this line needs form data
                // to exist once a controller is active.
                ContAnaManager.UpdateCollationCondEvent -= new EventHandler<EventArgs>(this.OnUpdateSmartToolBar);
                // Double-click mode is deactivated only while the frame control is visible,
                // matching the visible-only activation in ChangeDisplayController.
                if (this.FrameControl().Visible)
                {
                    this.ActiveController.DblClickDiactivate();
                }
            }
        }

        /// <summary>
        /// 表示コントローラの変更
        /// </summary>
        public void ChangeDisplayController()
        {
            // イベント解除
            this.ChangeDisplayModeEventDelete();

            // The previous controller's draw area and document-manager hooks are released before
            // switching; on the first call there is no previous controller and this is skipped.
            if (this.moActiveController != null)
            {
                // 作画 解放
                this.moActiveController.DeleteDrawManager(true);                                // フレームサイズ内に表示データがあるか判定するので作画エリア解放が必要
                this.moActiveController.InitFrameEventDeleteDocumentManager();
            }

            // 表示コントローラの変更
            this.moActiveController = this.FrameDisplayManager.GetDisplayController(this.DisplayMode, this.CollationMode);
            this.ActiveController.CreateDrawManager();                                          // 作画エリア作成
            this.ActiveController.InitEventRegist(this);
            // The new controller starts with the InputNone point-input process, so an input mode
            // chosen under the old controller does not carry over.
            this.ActiveController.SetCalcPointInputProcess(new Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone.InputNone(this), true);

            // データエリアの初期値
            InitDaraArea();                                                                     // 作画エリアの作成後にデータ範囲を設定

            // Handlers go back on after the removal at the start, so each is subscribed once per
            // frame however often the controller changes.
            this.ActiveController.ChangeImageUpdateEvent += new EventHandler<EventArgs>(this.OnUpdateImageFrameControl);
            this.ActiveController.ChangeCommentEvent += new EventHandler<Document.Events.CommentEventArgs>(this.OnChangeComment);
            ContAnaManager.UpdateCollationCondEvent += new EventHandler<EventArgs>(this.OnUpdateSmartToolBar);
            // Any angle-base-point or cursor-origin state falls back to normal on every controller
            // change.
            this.OperationStateChangeNormal();

            // FrameControl() returns moCtlFrameContAna, so this method relies on BeforeDisplay
            // having created it; UpdateCalc reaches here through BeforeDisplay as well.
            if (this.FrameControl().Visible)
            {
                // ActDblClick処理
                this.ActiveController.DblClickActivate();
            }

            // 2015/00/26 作画エリアサイズの再設定
            if (this.Document != null && this.Document.DocumentControl != null)
            {
                // The pixel size is only assigned when a document control exists, and it is
                // assigned before SetDrawManagerSize so the size calculation uses the frame's
                // current inner size.
                this.ActiveController.DrawManagerSize = this.InnerSizePixel;
                // 作画領域を取得しているので、原点設定後に計算する必要がある
                this.ActiveController.SetDrawManagerSize();
            }

            // 2014/07/09 要求仕様書番号000355
            if (this.ActiveController.AutoZoomFlag)
            {
                // AutoZoomFlag gives one automatic zoom: the flag is cleared afterwards, so later
                // controller changes keep the current zoom instead of zooming again.
                this.ActiveController.PrepareToDraw();
                this.ActiveController.AutoZoom();
                this.ActiveController.AutoZoomFlag = false;
            }

            // 変化データ領域の自動ズーム
            this.ActiveController.DiffAutoZoom();

            // Status bar text left by the previous controller is cleared.
            this.moCtlFrameContAna.ClearStatusBarInfo();            

            // ツールバー
            this.FrameContAnaToolBar.InitSettings(this);

            // All layers are flagged for drawing because the draw area was just rebuilt.
            this.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            // 2014/11/20 呼出し元でRefreshを呼ばない No.000408
            if (this.FrameControl().Visible == false)
            {
                // A hidden frame releases the draw area straight away instead of holding it while
                // nothing shows it.
                this.DeleteActiveDrawManager();
            }

        }

        

        /// <summary>
        /// 表示エリアの初期化
        /// </summary>
        internal void InitDaraArea()
        {
            // 作画エリアの作成後にデータ範囲を設定
            if (this.ContAnaManager != null)
            {
                // Bounds of the form data for the current mode pair.
                RectangleD dataRect = this.ContAnaManager.FormDataManager.DataBounds(this.DisplayMode, this.CollationMode);
                // With no data the frame's own size is used; for the default 180 by 90 mm frame
                // the range becomes (0, 0, 180, 90).
                if (dataRect.IsEmpty)
                {
                    // データ０件はフレームサイズを
                    dataRect = new RectangleD(0, 0, this.Width, this.Height);
                }

				// When ContAnaManager is null nothing is prepared and the controller keeps the
				// range it already had.
				this.ActiveController.PrepareToDraw(dataRect);
            }
        }
        #endregion

        /// <summary>
        /// The field is excluded from binary serialization, but this public read/write property
        /// lets XmlSerializer save and restore the controllers. The setter replaces the whole
        /// manager, and ActiveController keeps pointing at a controller from the old one until
        /// ChangeDisplayController runs.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FrameDisplayManager")]
        public FrameDisplayManager FrameDisplayManager
        {
            get { return (this.moFrameDisplayManager); }
            set { this.moFrameDisplayManager = value; }
        }

        [NonSerialized]
        [Using]
        private DisplayController moActiveController;

        /// <summary>
        /// Null until ChangeDisplayController first runs; most members below use it without a null
        /// check.
        /// </summary>
        public DisplayController ActiveController
        {
            get
            {
                return moActiveController;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public ContAnaManager ContAnaManager
        {
            get
            {
                // Always the first FormDataList entry cast to ContAnaManager, which is why
                // SaveDefault checks FormDataList.Count before reading it.
                return (ContAnaManager)this.FormDataList[0];
            }
        }

		/// <summary>
		/// Drawing conditions, including the reference-info style that TopScaleHeight measures;
		/// they are persisted through the XML property and copied member by member in Copy.
		/// </summary>
		[NonSerialized]
		private CondDrawContAna moCondDrawContAna = new CondDrawContAna();

		[System.Xml.Serialization.XmlElement(ElementName = "CondDrawContAna")]
		public CondDrawContAna CondDrawContAna
		{
			get {
				return (this.moCondDrawContAna);
			}
			set {
				this.moCondDrawContAna = value;
			}
		}

		/// <summary>
		/// 2014/11/21
		/// 手動演算 表示ウィンドウ状態
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "FrmCalcManualInputWindowState")]
		public FormWindowState FrmCalcManualInputWindowState
		{
			get { return (this.meFrmCalcManualInputWindowState.Data); }
			set
			{
				// Minimizedの場合Normalを保存
				FormWindowState state = value;
				// Minimized is stored as Normal, so a restored window never reopens minimized;
				// Normal and Maximized are kept as given.
				if (state == FormWindowState.Minimized)
				{
					state = FormWindowState.Normal;
				}
				this.meFrmCalcManualInputWindowState.Data = state; 
			}
		}
		[NonSerialized]
		private CheckEnum<FormWindowState>
			meFrmCalcManualInputWindowState = new CheckEnum<FormWindowState>(FormWindowState.Normal);

		/// <summary>
		/// フレーム 初期化 プロトタイプ
		/// </summary>
		public FrameContAna() : base(SIZE_MIN_WIDTH, SIZE_MAX_WIDTH, SIZE_MIN_HEIGHT, SIZE_MAX_HEIGHT)
		{
			// Base limits are set first and then the default 180 by 90 mm size; the static Default
			// instance is built through this same constructor.
			this.Width = moDefalutSize.Width;
			// ChangeIconSize follows, and it touches the shared operation and result panels
			// through the singleton controllers, so even building Default reaches them.
			this.Height = moDefalutSize.Height;

			// アイコンのサイズ
			this.ChangeIconSize();
		}

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="canvas"></param>
		public override void Draw(System.Drawing.Graphics canvas)
		{
			// Without a document control nothing is drawn, and the base frame drawing is skipped
			// as well.
			if (this.Document.DocumentControl != null)
			{
				try
				{
					if (!this.FrameControl().Visible)
					{
						// A hidden frame is rendered as an image onto the canvas and its draw area
						// released right after, so printing or thumbnails do not keep one alive. The image is
						// made at the frame's size and drawn into its inner rectangle (Mono's DrawImage at a point
						// takes the image's pixels as page units).
						canvas.DrawImage(this.ActiveController.Image(canvas), this.InnerRectangle);
						this.ActiveController.ResetDrawManager(canvas);                         
                        this.DeleteActiveDrawManager();
					}
					else
					{
				    	// A visible frame is painted by its own control, so here the control is
				    	// only invalidated.
				    	this.FrameControl().Invalidate();
					}

					// 基底
					base.Draw(canvas);
				}
				catch 
				{
					// On failure the draw area is reset and released before the exception is
					// rethrown, so a failed draw does not keep it.
					this.ActiveController.ResetDrawManager(canvas);                         

                    this.DeleteActiveDrawManager();
					throw;
				}
                finally
                {
                    // 2014/02/14 不正終了対策
                    if (canvas.DpiX != 96)
                    {
                        // 2014/03/05 表示エリア作成時拡張メソッドを使ってImageを作成
                        // Dipose対象メソッドがあるので、Gabage Collectが必要です。     
						GC.Collect();
                    }
                }
			}
		}

		/// <summary>
		/// デフォルト設定のフレームを作成
		/// </summary>
		public static FrameContAna NewDefault()
		{
			// A new frame copies the saved defaults and then has DisplayMode forced to RectCoord,
			// so it opens in that mode whatever mode was saved.
			FrameContAna oFrameContAna = new FrameContAna();
			oFrameContAna.Copy(FrameContAna.Default);
			oFrameContAna.DisplayMode = E_ContAnaCoordinateMode.RectCoord;

			return (oFrameContAna);
		}

		/// <summary>
		/// デフォルト保存
		/// </summary>
		public override void SaveDefault()
		{
            // With no form data the frame is copied into the defaults directly; with data it is
            // copied only when manual is not available.
            if (this.FormDataList.Count == 0)
            {
                FrameContAna.Default.Copy(this);
            }
            else
            {
                 // manualモードで保存可能な処理が一つも無い場合はデフォルト情報を保存しない。
                 //ここに来た時はmanual以外なので、そのままコピー
                 if (this.ContAnaManager.IsAvailableManual == false)
                 {
                     FrameContAna.Default.Copy(this);
                 }
            }
			// The batch-save flag on the shared defaults is cleared on every call, whether or not
			// anything was copied.
			FrameContAna.Default.FrameBatchSaveSettingCond.IsSaveExecute = false;
		}

        /// <summary>
        /// 2014/11/21
        /// 手動演算 表示ウィンドウ状態
        /// </summary>
        /// <param name="oWindowState"></param>
        internal void SaveFrmCalcManualInputWindowState(FormWindowState oWindowState)
        {
            // Writes to the shared Default and not to this frame, so frames made later by
            // NewDefault pick up this window state; the setter turns Minimized into Normal.
            FrameContAna.Default.FrmCalcManualInputWindowState = oWindowState;
        }

		/// <summary>
		/// フレーム内容の正当性判定のチェック処理<p />
		/// </summary>
		public override void CheckData()
		{
			base.CheckData();

			// After the base check the display manager runs its own check.
			this.FrameDisplayManager.CheckData();
		}

		/// <summary>
		/// 指定したフレームの設定を、現フレームにコピー
		/// </summary>
		/// <param name="oFrame"></param>
		public override void Copy(Frame oFrame)
		{
			// Base settings are copied first; the cast then throws InvalidCastException when
			// oFrame is not a FrameContAna, after the base part has already been copied.
			base.Copy(oFrame);

			FrameContAna oFrameContAna = (FrameContAna)oFrame;

		    // 情報エリア背景色
            this.InfoBackColorArgb = oFrameContAna.InfoBackColorArgb;

		    // データエリア背景色
            this.DataBackColorArgb = oFrameContAna.DataBackColorArgb;

	        // 2014/10/01 一括版対応
	        // DisplayMode
            this.DisplayMode = oFrameContAna.DisplayMode;

	        // CollationMode
            this.CollationMode = oFrameContAna.CollationMode;

			// Copy does not switch the active controller; copied display and collation modes take
			// effect only after ChangeDisplayController.
			this.FrameDisplayManager.Copy(oFrameContAna.FrameDisplayManager);
			this.CondDrawContAna.Copy(oFrameContAna.CondDrawContAna);

            // Passes through the setter, so a Minimized value is stored as Normal.
            this.FrmCalcManualInputWindowState = oFrameContAna.FrmCalcManualInputWindowState;
		}
	    
        #region Frameの派生クラスです

		/// <summary>
        /// スマートツールバー情報取得
        /// </summary>
        /// <returns>The smart tool bar.</returns>
        public override SmartToolBarControl SmartToolBar()
        {
           // ツールバー
			this.FrameContAnaToolBar.InitSettings(this);
             // The shared toolbar is set up for this frame and checked against the active frame
             // before it is returned.
             this.FrameContAnaToolBar.CheckFrameActive();

            // A hidden frame's draw area is released once the toolbar has been prepared.
            if (this.moCtlFrameContAna.Visible == false)
            {
                this.DeleteActiveDrawManager();
            }

            // Returns the singleton's toolbar, the same object for every frame in the same mode.
            return (this.FrameContAnaToolBar);
        }

		/// <summary>
		/// The judgement comes entirely from ContAnaManager.
		/// </summary>
		public override E_DtpResult JudgeValue()
        {
            return this.ContAnaManager.JudgeValue();
        }

		public override System.Drawing.Icon DisplayIcon()
        {
            return (Brasanor.Selrazo.Tims.ContAna.CommonFrame.DispItemIcons.IconFrameContAna);
        }

		public override string DisplayText()
        {
            return "Res_ContAna";
        }
    	
        public override E_FrameShapeType FrameShapeType()
        {
            return (E_FrameShapeType.ContAna);
        }

		/// <summary>
		/// フレームコントロールを返します。<p />
		/// </summary>
		public override Document.Panel.FrameControl FrameControl()
		{
			// Null until BeforeDisplay first runs.
			return (this.moCtlFrameContAna);
		}

		/// <summary>
		/// 結果パネルを返します。
		/// </summary>
        public override Document.Panel.ResultControl ResultControl()
        {
            // Splitter distances are captured before the panel is disposed and are applied to its
            // replacement afterwards.
            List<int> olst = this.CtlContAnaResult.SplitterDistanceList();

            if (this.Manual)
            {
                // Disposes and replaces the result panel on whichever singleton Manual selects;
                // CtlContAnaResult then returns the new panel.
                FrameContAnaManualController.GetInstance.ContAnaResult.Dispose();
                FrameContAnaManualController.GetInstance.ContAnaResult = new CtlContAnaResult();
            }
            else
            {
                FrameContAnaController.GetInstance.ContAnaResult.Dispose();
                FrameContAnaController.GetInstance.ContAnaResult = new CtlContAnaResult();
            }
            this.CtlContAnaResult.CopySplitterDistance(olst);
            // Icon sizes and this frame's settings are applied to the new panel before it is
            // returned.
            this.ChangeIconSize();
            this.CtlContAnaResult.InitSettings(this);

            return (this.CtlContAnaResult);
        }

		/// <summary>
		/// オペレーションパネルを返します。
		/// </summary>
        public override Document.Panel.OperationControl OperationControl()
        {
            // Icon sizes are reapplied on every request, so a change to the large-icon setting
            // shows the next time the panel is fetched.
            this.ChangeIconSize();
            this.CtlContAnaOperation.InitSettings(this);

            return (this.CtlContAnaOperation);
        }

		public override bool IsDblClickSupported
		{
			get { return (true); }
		}

		public override E_ClipBoardDataType ClipBoardDataType()
		{
			// NONE
			return (E_ClipBoardDataType.NONE);
		}

        /// <summary>
        /// ダブルクリック時の矩形を返します
        /// </summary>
        /// <returns>
        /// ダブルクリック時の矩形
        /// </returns>
        public override RectangleDouble DblClickedRectangle()
        {
            SizeDouble oSizeDouble = new SizeDouble();
            // Control size is converted from pixels to millimetres and divided by the document
            // zoom; a width that converts to 100 mm at zoom 2 gives a 50 mm wide rectangle at
            // this.Location.
            oSizeDouble.Width = Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitChangeFunction.PixeltoMM(this.FrameControl().Width) / this.ActiveController.DocumentZoom;
            oSizeDouble.Height = Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitChangeFunction.PixeltoMM(this.FrameControl().Height) / this.ActiveController.DocumentZoom;
            return new RectangleDouble(this.Location, oSizeDouble);
        }	

        /// <summary>
        /// システム条件の変更
        /// </summary>
        public override void ChangeSysCond()
        {
			// The controller applies the new system conditions first; the toolbar is refreshed,
			// and the draw area released, only when this frame is the active selection.
			this.ActiveController.ChangeSysCond();

			// ツールバー
			if (this.Document.DocumentControl != null)
			{
				// 選択情報の取得
				Document.Control.FrameSelection.SelectedFrame oSelectedFrame = this.Document.DocumentControl.SelectedFrames.GetSelectedFrame(this);

				// 判定処理
				if (oSelectedFrame != null && oSelectedFrame.SelectionType == Brasanor.Selrazo.Tims.Document.Control.FrameSelection.E_FrameStateType.Active)
				{
					this.FrameContAnaToolBar.InitSettings(this);

					// 更新のため作画解放
					this.DeleteActiveDrawManager();
				}
			}
        }

        /// <summary>
        /// システム条件の変更（線幅のみ）
        /// </summary>
        public override void ChangeFrameLineWidth()
        {
			ActiveController.ChangeFrameLineWidth();
        }

        /// <summary>
        /// フレームが非表示から表示に変る時に呼ばれる処理
        /// </summary>
        public override void BeforeDisplay()
        {
			// CtlFrameContAna 制作
			if (this.moCtlFrameContAna == null)
			{
				// The control is created once and kept; later calls reuse it.
				this.moCtlFrameContAna = new CtlFrameContAna(this);
				this.moCtlFrameContAna.InitVisible();
			}
			// Every call rebuilds the display controller, even when the control already existed.
			this.ChangeDisplayController();
        }

		/// <summary>
		/// フレームが表示から非表示に変る時に呼ばれる処理
		/// </summary>
		public override void BeforeDelete()
		{
			// 解除
			this.EventCancel();
		}
        #endregion

		/// <summary>
		/// イベント解除
		/// </summary>
		/// <param name="oControl"></param>
		private void EventCancellation(Control oControl)
		{
			// Walks the control tree depth first and calls EventCancel on oControl and on every
			// descendant that implements IEventCancellation.
			IEventCancellation oEventCancellation = oControl as IEventCancellation;
			if (oEventCancellation != null)
			{
				oEventCancellation.EventCancel();
			}

			// 再帰方式で解除する
			foreach (Control oChild in oControl.Controls)
			{
				this.EventCancellation(oChild);
			}
		}
        #region イベントの登録と解除
        /// <summary>
        /// ダブルクリックイベントコントロールの削除
        /// </summary>
        public void DblClickEventControlDelete()
        {
			// オペレーションパネルの解除
			this.EventCancellation(this.CtlContAnaOperation);
			// 結果パネルの解除
			this.EventCancellation(this.CtlContAnaResult);
        }

        /// <summary>
        /// ダブルクリックイベントのイベント登録
        /// </summary>
        public void DblClickEventRegist()
        {
            // EventDelete runs before EventAdd, so each registration starts from a cleared state.
            this.DblClickEventDelete();
            this.moCtlFrameContAna.EventAdd();
        }

        /// <summary>
        /// ダブルクリックイベントのイベント解除
        /// </summary>
        public void DblClickEventDelete()
        {
            this.moCtlFrameContAna.EventDelete();
        }

		/// <summary>
		/// 結果演算エリアクリック
		/// </summary>
		/// <param name="oResultCalcData"></param>
        public void OnClickCalcData(Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.IResultCalcData oResultCalcData)
        {
            // Clicks on null data, or on data that is not a BaseContAnaProcess, are ignored.
            if (oResultCalcData == null)
            {
                return;
            }
            Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.BaseContAnaProcess oBaseContAnaProcess = oResultCalcData as Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.BaseContAnaProcess;
            if (oBaseContAnaProcess == null)
            {
                return;
            }

            this.ActiveController.CalcPointInput.ResultCalcAreaClick(oBaseContAnaProcess);
        }

		/// <summary>
		/// 結果パラメータエリアクリック
		/// </summary>
		/// <param name="oResultCalcData"></param>
		/// <param name="oResultParamData"></param>
		public void OnClickParamData(Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.IResultCalcData oResultCalcData, Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.IResultParamData oResultParamData)
        {
            // Only oResultCalcData is null-checked before the direct cast, so any non-null value
            // must be a BaseContAnaProcess; a parameter that is not a ParameterValue makes the
            // click do nothing.
            if (oResultCalcData == null)
            {
                return;
            }
            Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.ParameterValue oParameterValue = oResultParamData as Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.ParameterValue;
            if (oParameterValue == null)
            {
                return;
            }

            this.ActiveController.CalcPointInput.ResultParamAreaClick((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.BaseContAnaProcess)oResultCalcData, oParameterValue);
        }

        /// <summary>
        /// 結果演算エリアホバー
        /// </summary>
        /// <param name="oResultCalcData"></param>
        public void OnHoverCalcData(Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.IResultCalcData oResultCalcData)
        {
            // Casts directly, so the hovered data must be a BaseContAnaProcess.
            this.ActiveController.CalcPointInput.ResultCalcAreaHover((Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.BaseContAnaProcess)oResultCalcData);
        }

        /// <summary>
        /// アクティブ要素のクリア
        /// </summary>
        public void ActiveElementsClear()
        {
			// 2012/03/24
            this.ActiveController.CalcPointInput.ActiveElementsClear();
        }

		/// <summary>
		/// フレームコントロール更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateImageFrameControl(object sender, System.EventArgs e)
		{
			// フレームに表示
			if (this.FrameControl().Visible)
			{
				// Raised by the active controller when its image changes; a hidden frame ignores
				// it, since Draw renders hidden frames as an image when asked.
				this.FrameControl().Invalidate();
			}
		}

        /// <summary>
        /// Commentの変更時にフレームの表示更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangeComment(object sender, Document.Events.CommentEventArgs e)
        {
            // フレームに表示
            if (this.FrameControl().Visible)
            {
                ((CtlFrameContAna)this.FrameControl()).UpdateChangeComment(e.Comment);
            }
        }

		/// <summary>
		/// SmartToolBarの更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateSmartToolBar(object sender, EventArgs e)
		{
			// Subscribed to ContAnaManager.UpdateCollationCondEvent, so the toolbar is set up
			// again whenever the collation conditions change.
			this.FrameContAnaToolBar.InitSettings(this);
		}
        #endregion

		/// <summary>
		/// 表示エリアの初期化
		/// </summary>
		public void InitDataArea()
		{
			// Unlike InitDaraArea, this prepares without a data rectangle, always auto-zooms and
			// then notifies the zoom control through ActiveDisplayControllerChanged.
			this.ActiveController.PrepareToDraw();
			this.ActiveController.AutoZoom();
			this.ZoomControl.ActiveDisplayControllerChanged();
		}

        /// <summary>
        /// フレーム情報をファイルから読込む<p />
        /// </summary>
        /// <param name="sLoadPath">読込先のパス<p /></param>
        public override void DocLoad(DocStreamController oStreamCont, string sLoadPath)
        {
            // Loading is left to the base frame.
            base.DocLoad(oStreamCont, sLoadPath);
        }

        /// <summary>
        /// 演算後ロード処理
        /// </summary>
        /// <param name="tChangeData">true=演算フォルダの再構築を実施、false=演算フォルダの再構築を実施しない</param>
        /// <param name="tReadDocument">
        /// ドキュメントの初期化が必要な場合はtrue
        /// </param>
        public override bool UpdateCalc(bool tChangeData, bool tReadDocument)
        {
            // Only when the document is read again are the RectCoord, PolarCoord, SubstantialDraw
            // and LineDraw controllers resized and given view rectangles, after which
            // BeforeDisplay rebuilds the active one. Otherwise nothing changes, and the result is
            // true in both cases.
            if (tReadDocument)
            {
                // 全てPrepareToDrawを呼び出していたので、必要な情報だけ呼び出す変更。
                moFrameDisplayManager.RectCoordController.SetDrawManagerSize();
                moFrameDisplayManager.PolarCoordController.SetDrawManagerSize();
                moFrameDisplayManager.SubstantialDrawController.SetDrawManagerSize();
                moFrameDisplayManager.LineDrawController.SetDrawManagerSize();
                moFrameDisplayManager.RectCoordController.SetViewRectangle();
                moFrameDisplayManager.PolarCoordController.SetViewRectangle();
                moFrameDisplayManager.SubstantialDrawController.SetViewRectangle();
                moFrameDisplayManager.LineDrawController.SetViewRectangle();
                this.BeforeDisplay();
            }
            return (true);
        }   

        #region 取表示の作画関連処理

        /// <summary>
        /// メニュー項目の解除状態チェック
        /// </summary>
        public void CancelCheck(MenuItem.ContAnaMenuItemBase oMenuItemBase)
        {
            // Each flag from the menu item decides whether its operation is cancelled; an
            // operation that is not running stays as it is even when its flag is set.
            this.DisplayLayoutCancelCheck(oMenuItemBase.IsDisplayLayoutCancel);
            this.MouseZoomCancelCheck(oMenuItemBase.IsMouseZoomCancel);
            this.HandCancelCheck(oMenuItemBase.IsHandCancel);
            this.DrawingCenterCancelCheck(oMenuItemBase.IsDrawingCenterCancel);
        }

        /// <summary>
        /// 解除状態ﾁｪｯｸ：拡大縮小
        /// </summary>
        /// <param name="tMode"></param>
        public void MouseZoomCancelCheck(bool tMode)
        {
			// Clears only when the flag is set and a mouse zoom is in progress; tMode true with no
			// zoom running does nothing, and the hand and drawing-centre checks work the same way.
			if (tMode && this.ZoomControl.MouseZoomOperation)
			{
				this.ClearZoomInOut();
			}
        }

        /// <summary>
        /// 解除状態チェック：Hand
        /// </summary>
        /// <param name="tMode"></param>
        public void HandCancelCheck(bool tMode)
        {
			if (tMode && this.HandControl.HandOperation)
			{
				this.ClearHand();
			}
        }
        /// <summary>
        /// 解除状態チェック：描画中心点
        /// </summary>
        /// <param name="tMode"></param>
        public void DrawingCenterCancelCheck(bool tMode)
        {
			if (tMode && this.DrawingCenterControl.DrawingCenterOperation)
			{
				this.ClearDrawingCenter();
			}
        }

        /// <summary>
        /// 解除状態チェック：表示レイアウト
        /// </summary>
        /// <param name="tMode"></param>
        public void DisplayLayoutCancelCheck(bool tMode)
        {
            // DisplayLayout is switched off directly on the active controller, while the other
            // three checks go through their Clear methods.
            if (tMode && this.ActiveController.DisplayLayout)
            {
                this.ActiveController.DisplayLayout = false;
            }
        }
        #endregion

		/// <summary>
		/// 2015/01/14 作画エリアの解放
		/// 　　　　　 フレームを表示する場合は、Controlを作成するので解放しない
		/// </summary>
		internal void DeleteActiveDrawManager()
		{
			// Skips the release when the controller has no draw area, so repeated calls do nothing
			// more.
			if (this.ActiveController.IsDrawManager)
			{
				this.ActiveController.DeleteDrawManager(false);
			}
		}

        #region フレームオプション
		/// <summary>
		/// フレームオプションの必要チェック
		/// </summary>
		/// <param name="oDocumentOption"></param>
		public override void CheckOption(Brasanor.Selrazo.Tims.SysCond.OptionManage.CheckDocumentOption oDocumentOption)
		{
            // ﾌﾚｰﾑ分類チェック
            if (!Brasanor.Selrazo.Tims.SysCond.OptionManage.OptionManager.IsBasic(Brasanor.Selrazo.Tims.SysCond.OptionManage.E_Option_Basic.cbc))	/* Ｃ案件 オプション */
            {
                // C案件を設定
                oDocumentOption.Add(Brasanor.Selrazo.Tims.SysCond.OptionManage.E_Option_Basic.cbc);	/* C案件 */
            }
		}
        #endregion

		#region フレーム座標情報を取得 (使わないように)

		/// <summary>
		/// マップＩＤを返します。<p />
		/// フレーム情報取得時（OptionManage.OptionInfo）の、オプション情報として使用します。<br />
		/// ユニークキー的な情報としてフレーム情報が必要であれば、overrideして下さい。
		/// </summary>
		/// <returns></returns>
		public override int MapId()
		{
			return (1605010000);
		}

		/// <summary>
		/// フレーム名称を返します。<p />
		/// オプションチェック時に使用します。<br />
		/// </summary>
		/// <returns></returns>
		public override string FrameName()
		{
			return ("ContCRV");
		}

		/// <summary>
		/// フレーム分類を返します。<p />
		/// オプションチェック時に使用します。 
		/// </summary>
		/// <returns></returns>
		public override string FrameCategory()
		{
			return ("Cont");
		}
		#endregion

		#region バッチフレーム保存対象かの判定
		/// <summary>
		/// バッチフレーム保存対象かの判定処理
		/// </summary>
		/// <remarks>
		/// 2014/10/02 一括版対応
		/// </remarks>
		/// <return><c>true</c>はバッチフレーム保存対象</return>
		public override bool IsBatchFrameSave
		{
			// Every frame of this type is counted as a batch-save target.
			get { return (true); }
		}
		#endregion

		#region Manual保存用の処理
		/// <summary>
		/// 2014/11/06 manual保存用の手直し
		/// フレーム表示
		/// アクティブマネージャの場合は作画コントロールの切り替え
		/// </summary>
		public void FrameContAnaDisplayFrame()
		{
			// manualモードで表示ができない可能性があるので判定を追加
			if (this.ContAnaManager.IsAvailableManual == false)
			{
				// 通常の表示
                this.DisplayFrame();
				// Returning here keeps the manual display event from firing when manual is
				// unavailable; otherwise only the event is raised and DisplayFrame is not called.
				return;
			}

			// manual時
			ExecChangeManualModeDisplayFrame();
		}
		#endregion

		#region 取表示の外部とのI/F処理
		/// <summary>
		/// 表示表面／裏面メニュー項目生成
		/// </summary>
		/// <param name="eInputType"></param>
		/// <returns></returns>
		public C1.Win.C1Command.C1Command InputTypeMenuCommand(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.E_InputType eInputType)
		{
			// Both menu builders delegate to the operation panel of the singleton that Manual
			// selects.
			return this.CtlContAnaOperation.InputTypeMenuCommand(eInputType);
		}

		/// <summary>
		/// 演算メニュー項目生成
		/// </summary>
		/// <param name="eInputMenu"></param>
		/// <returns></returns>
		internal C1.Win.C1Command.C1Command InputMenuCommand(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu.E_InputMenu eInputMenu)
		{
			return this.CtlContAnaOperation.InputMenuCommand(eInputMenu);
		}
		#endregion

		#region 結果要素選択処理
		/// <summary>
		/// Starts as OperationStateNormal and is kept out of both binary serialization and XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		internal Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateController OperationStateController
		{
			get { return (this.moOperationStateController); }
		}
		[NonSerialized]
		private Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateController moOperationStateController = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateNormal();

		/// <summary>
		/// 角度基準点設定
		/// </summary>
		public void OperationStateChangeAngleBasePoint()
		{
			// Works as a toggle: a call while already in angle-base-point state returns to normal;
			// otherwise a new state object replaces the current one, whatever it was.
			if (this.OperationStateController is Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateAngleBasePointSet)
			{
				this.OperationStateChangeNormal();
			}
			else
			{
				this.moOperationStateController = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateAngleBasePointSet();
			}
		}

		/// <summary>
		/// カーソル原点設定
		/// </summary>
		public void OperationStateChangeCursorOriginPoint()
		{
			// Same toggle for the cursor-origin state: a second call in a row returns to normal.
			if (this.OperationStateController is Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateCursorOriginPoint)
			{
				this.OperationStateChangeNormal();
			}
			else
			{
				this.moOperationStateController = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateCursorOriginPoint();
			}
		}

		/// <summary>
		/// 通常状態
		/// </summary>
		public void OperationStateChangeNormal()
		{
			// A new normal state is created only when the current one is not already normal, so
			// repeated calls keep the same object.
			if (!(this.OperationStateController is Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateNormal))
			{
				this.moOperationStateController = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState.OperationStateNormal();
			}
		}

		/// <summary>
		/// Δ表示の変更
		/// </summary>
		public void ChangeStatusBarDeltaDisplay()
		{
			// Goes through moCtlFrameContAna, which exists only after BeforeDisplay;
			// ChangeCoordPointDeltaDisplay below has the same requirement.
			this.moCtlFrameContAna.ChangeStatusBarDeltaDisplay();
		}

		/// <summary>
		/// カーソル位置の表示
		/// </summary>
		internal void ChangeCoordPointDeltaDisplay()
		{
			this.moCtlFrameContAna.ChangeCoordPointDeltaDisplay();
		}

		/// <summary>
		/// 要素の選択
		/// </summary>
		/// <param name="oLayoutElement"></param>
		internal void ChangeCtlContAnaResultSelectNode(Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.IResultCalcData oLayoutElement)
		{
			// Selects the matching node in the shared result panel.
			this.CtlContAnaResult.SelectNodeFromResultElement(oLayoutElement);
		}
		#endregion

		#region アイコンサイズの変更
		// Small
		private const int ResultIconSmallSize = 16;
		/// <summary>
		/// Small sizes are 16 for result icons and 24 for process icons; large sizes are 38 for
		/// both.
		/// </summary>
		private const int ProcessIconSmallSize = 24;
		// Large
		private const int ResultIconLargeSize = 38;
		private const int ProcessIconLargeSize = 38;


		/// <summary>
		/// Both sizes start small and are reset on every ChangeIconSize call, so a value set
		/// through these properties lasts only until the next call.
		/// </summary>
		private int miResultIconSize = FrameContAna.ResultIconSmallSize;
		public int ResultIconSize
		{
			get { return (this.miResultIconSize); }
			set { this.miResultIconSize = value; }
		}

		private int miProcessIconSize = FrameContAna.ProcessIconSmallSize;
		public int ProcessIconSize
		{
			get { return (this.miProcessIconSize); }
			set { this.miProcessIconSize = value; }
		}

		/// <summary>
		/// アイコンサイズの変更
		/// </summary>
		public void ChangeIconSize()
		{
			// アイコンのサイズ
			if (Brasanor.Selrazo.Tims.Dtp.DtpSystemCond.GetInstance.MenuSettings.LargeIcon)
			{
				// LargeIcon in the system menu settings picks the pair, and the sizes are then
				// pushed to the shared operation and result panels.
				this.ProcessIconSize = FrameContAna.ProcessIconLargeSize;
				this.ResultIconSize = FrameContAna.ResultIconLargeSize;
			}
			else
			{
				this.ProcessIconSize = FrameContAna.ProcessIconSmallSize;
				this.ResultIconSize = FrameContAna.ResultIconSmallSize;
			}

			this.CtlContAnaOperation.ChangeIconSize(this.ProcessIconSize);
			this.CtlContAnaResult.ChangeIconSize(this.ResultIconSize);
		}
		#endregion

		/// <summary>
		/// 寸法線エリア高さを取得する。<p />
		/// 作画エリアの高さ判定に使用します。
		/// </summary>
		/// <remarks>
		/// 2014/04/14 
		/// </remarks>
		/// <returns></returns>
		internal int TopScaleHeight()
		{
			// A bitmap of the frame's inner pixel size only provides a Graphics to measure with;
			// nothing is drawn on it.
			int top = 0;

			// 表示エリアサイズを取得する
			Size oImageSize = this.InnerSizePixel;
			// 画像を作成する
			using (Bitmap bitmap = new Bitmap(oImageSize.Width, this.InnerSizePixel.Height))
			using (Graphics canvas = Graphics.FromImage(bitmap))
			{
				// The height of the text drawn above the data is measured for this frame's Height.
				top = this.CondDrawContAna.CondReferenceInfoStyle.OffsetDrawTotalHeight(canvas, this.Height);		// オーバーテキスト
				// DPI変換
				top = (int)Math.Round(top / canvas.DpiY * 96, 0);
				// Minmum 判定
				int min = this.CondDrawContAna.CondReferenceInfoStyle.TopMarginMin;// Minumum TopMargin
				// The measured height is scaled from the bitmap's DpiY to 96 and rounded, then
				// raised to TopMarginMin if smaller; 200 measured at 192 DPI becomes 100, and with
				// TopMarginMin 120 the result is 120.
				if (top < min)
				{
					top = min;
				}
			}
			return (top);
		}

        #region VersionUp　熱展　新規データに表示を変更する

        /// <summary>
        /// オフセットの再計算
        /// </summary>
        private void UpdateReferenceDataDisp()
        {
            // 表示　データに
            this.FrameDisplayManager.RectCoordController.UpdateReferenceDataDisp(this);
            // Every controller in the display manager recomputes its reference-data display from
            // this frame, not just the active one.
            this.FrameDisplayManager.PolarCoordController.UpdateReferenceDataDisp(this);
            this.FrameDisplayManager.SubstantialDrawController.UpdateReferenceDataDisp(this);
            this.FrameDisplayManager.LineDrawController.UpdateReferenceDataDisp(this);
        }
        #endregion

		/// <summary>
		/// フレーム情報の読込み（バージョンアップ対象）
		/// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
		public override void UpdateFrame(Brasanor.Selrazo.Tims.SysCond.FileVersion.VersionInfo oVersionInfo)
		{
			// 親処理
			base.UpdateFrame(oVersionInfo);

            //VersionUp　熱展対応
            if (this.IsUpdateReferenceDataDisp(oVersionInfo))
            {
                // The reference-data and contour updates are checked separately, so one older file
                // can receive both.
                this.UpdateReferenceDataDisp();
            }

            // 2012/02/08 等高線ズーム対応（３２２０１６．３２１００１）
            if (this.IsUpdateContourDataDisp(oVersionInfo))
            {
                UpdateContourDataDisp();
            }
		}

        /// <summary>
        /// 基準データ表示の更新有無
        /// </summary>
        /// <param name="oVersionInfo"></param>
        private bool IsUpdateReferenceDataDisp(Brasanor.Selrazo.Tims.SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // 干渉縞以前で表示を変更しない
            if (oVersionInfo.IsOld(Brasanor.Selrazo.Tims.SysCond.FileVersion.E_DocumentVersion.V_4000))
            {
                return (false);
            }
            // Files older than V_4000 have already returned false, even if they are also older
            // than V_3200161; only a file at or after V_4000 but older than V_3200161 returns
            // true.
            if (oVersionInfo.IsOld(Brasanor.Selrazo.Tims.SysCond.FileVersion.E_DocumentVersion.V_3200161))
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// 等高線データの表示更新有無
        /// </summary>
        /// <param name="oVersionInfo"></param>
        /// <returns></returns>
        private bool IsUpdateContourDataDisp(Brasanor.Selrazo.Tims.SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // True for any file older than V_3200001640101; all other files keep their stored zoom
            // values.
            if (oVersionInfo.IsOld(Brasanor.Selrazo.Tims.SysCond.FileVersion.E_DocumentVersion.V_3200001640101))
            {
                return (true);
            }
            return (false);
        }
        #region 旧バージョン
		/// <summary>
		/// バージョンアップ
		/// </summary>
		internal void UpdateVersion(Brasanor.Selrazo.Tims.SysCond.IniFileVersion.IniFileVersionCond oVersionInfo)
		{
			// Same reference-data update as UpdateFrame, but triggered by the ini-file flag EVF73
			// instead of the document version.
			if (oVersionInfo.IsUpdate(Brasanor.Selrazo.Tims.SysCond.IniFileVersion.E_VersionUpFunction.EVF73))
			{
				this.UpdateReferenceDataDisp();
			}
		}
        #endregion

        /// <summary>
        /// 等高線データ表示の更新処理
        /// </summary>
        private void UpdateContourDataDisp()
        {
            // Each of the four controllers updates its data-display zoom value; within this class
            // only UpdateFrame calls this.
            this.FrameDisplayManager.RectCoordController.UpdateDataDispZoomVal();
            this.FrameDisplayManager.PolarCoordController.UpdateDataDispZoomVal();
            this.FrameDisplayManager.SubstantialDrawController.UpdateDataDispZoomVal();
            this.FrameDisplayManager.LineDrawController.UpdateDataDispZoomVal();
        }
		#region 機能仕様書外の処理

		#region サイズ制限処理
		/// <summary>
		/// サイズの最大値拡張
		/// </summary>
		internal void ExtentionMaxValueFrameSize()
		{
			// Keeps the current width and height and the 45 mm minimums but sets both maximums to
			// float.MaxValue, so the 420 mm limit from the constructor no longer applies to this
			// frame.
			SizeDouble oSize = new SizeDouble(this.Rectangle.Size.Width, SIZE_MIN_WIDTH, float.MaxValue, this.Rectangle.Size.Height, SIZE_MIN_HEIGHT, float.MaxValue);
			this.Rectangle.Size = oSize;
		}
		#endregion

		#endregion

	}
}
