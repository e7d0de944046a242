/*
 * Runs the manual-operation dialog on top of a FrameContAna that the caller hands to InitData,
 * which must run before the form is loaded. Load then places the toolbar, frame, result and
 * operation controls that FrameContAna supplies into the split panels. Event handlers keep the
 * status bar, the zoom state and the process data in step with the frame. When the manager reports
 * that the manual process has changed, the dialog stores the view settings of the process just
 * left and restores or auto-fits the view for the next one. When no manual process is left, the
 * dialog closes itself without asking for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using C1.Win.C1Command;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.CalcSurf.GeometryData;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplaySetRevival;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.Drawing;
using CalcInputAngleCursor = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor;
using CollationDraw = Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw;


namespace Brasanor.Selrazo.Tims.ContAna.CalcManualInput
{
	/// <FileName>
	/// FrmCalcManualInput.cs
	/// </FileName>
	public partial class FrmCalcManualInput : Form, IMLangComponent, IEventCancellation
	{
		#region define

		/// <summary>
		/// Log出力クラス
		/// </summary>
		private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );

		/// <summary>
		/// Subtracted from CalPos in GetProcessNo to give the index into ContAnaProcessResultList.
		/// For example, CalPos 3 gives index 2.
		/// </summary>
		private const int miProcessNoAdjustValue = 1;
		/// <summary>
		/// 表示倍率
		/// </summary>
		private enum E_DisplayMagnification
		{
			/// <summary>
			/// 通常
			/// </summary>
			Normal = 0,
			/// <summary>
			/// オートズーム
			/// </summary>
			AutoZoom,
		}
        
        #endregion

		#region メンバ変数

		/// <summary>
		/// Holds the last cursor event received, so that a click on the status label can redraw the
		/// coordinates in a new format without waiting for the next cursor move. A null event
		/// clears the label.
		/// </summary>
		CursorPositionEventArgs moCursorPositionEventArgs;
	
		/// <summary>
		/// En Display Cursor 
		/// </summary>
		private E_CursorPositionType meCursorPositionType;
		/// <summary>
		/// Index of the process whose display settings UpdateRecalcDisplaySetRevivalCond saves. It
		/// is captured by GetProcessNo and so refers to the process that was current at the last
		/// capture.
		/// </summary>
		private int miProcessNo;
		
		private FrameContAna			moFrameContAna;
		private FrameControl			moFrameControl;
		/// <summary>
		/// Set to true only when the manager reports that no manual process is left. FormClosing
		/// then skips the yes/no question and sets DialogResult.OK, and it resets this flag once
		/// the close goes ahead.
		/// </summary>
		private bool					tEndManual = false;
		/// <summary>
		/// 自動ズーム
		/// </summary>
		private bool mtAutoZoom;

		#endregion

        #region プロパティ

        /// <summary>
        /// When true, FrmCalcManualInput_SizeChanged refits the data area on resize. The zoom
        /// toolbar value and track zoom events clear it, and an auto zoom request sets it.
        /// </summary>
        internal bool AutoZoom
        {
            get { return mtAutoZoom; }
            set { mtAutoZoom = value; }
        }

        #endregion
		#region コンストラクタ ( Constructor )
		
		/// <summary> 
		/// Constructor
		/// </summary>
		/// <remarks>
		/// <para> 
		/// A Constructor which generates the member variable 
		/// </para>
		/// </remarks>
		public FrmCalcManualInput()
		{
			// Only builds the designer layout. The frame data arrives later through InitData.
			InitializeComponent();
		}
		
		#endregion

		#region パブリックメソッド ( Public method )

        /// <summary>
        /// 測定結果表示・操作画面情報を一括初期化します
        /// </summary>
		public void InitData( FrameContAna oFrameContAna )
		{
			// Unhooks handlers from any previous FrameContAna before the field is replaced,
			// because EventDeleteForm works on whatever moFrameContAna currently holds.
			EventDeleteForm();
			this.moFrameContAna = oFrameContAna;
			// Needs ManualBaseContAnaProcess to be non-null here, because ChangeTargetFormNumber
			// uses it without a check.
			this.ChangeTargetFormNumber();
			this.ChangeDisplayMode( E_DisplayMagnification.AutoZoom );
			// Pushes the current panel size into FrameContAna by hand, because the SizeChanged
			// event will not fire for a size that has not changed.
			this.OnDataDisplayAreaSizeChanged( this, EventArgs.Empty );
			moFrameContAna.InitDataArea();
			// When the saved display is to be restored, the form-level auto zoom is switched off
			// so that a resize does not refit the restored view. Otherwise resizing keeps
			// refitting the data.
			if ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag )
			{
				this.AutoZoom = false;
			}
			else
			{
				this.AutoZoom = true;
			}
			// EventRegistForm deletes the same handlers first, so calling InitData again on a
			// reused dialog does not subscribe the handlers twice.
			EventRegistForm();
			AngleBasePointInit();
			lblComments.Text = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcCond.RecalcMessage;
			this.LoadResource();
			
			sslComment.Text = "";
			sslCursorPosition.Text = "";
			meCursorPositionType = E_CursorPositionType.Absolute;
			// Captures the process index now, so that the first process change or close saves
			// settings into the process that was current at start.
			GetProcessNo();

			moTimsLog.Info( "I0122000" );
		}

        #region ツールバーの生成

		/// <summary>
		/// スマートツールバーを生成します
		/// </Summary>
		private void AddSmartToolBar()
		{
			this.ccdSmartToolBar.Controls.Clear();
			// The toolbar is sized to fill the dock; the dock is emptied first so that repeated
			// refreshes do not stack toolbars.
			SmartToolBarControl ToolBarControl = this.moFrameContAna.SmartToolBar();
			if ( ToolBarControl != null )
			{
				ToolBarControl.Location = new System.Drawing.Point( 0, 0 );
				ToolBarControl.Width = this.ccdSmartToolBar.Width;
				ToolBarControl.Height = this.ccdSmartToolBar.Height;
				this.ccdSmartToolBar.Controls.Add( ToolBarControl );
			}

		}
		/// <summary>
		/// データ編集業務フレームコントロールを生成します
		/// </Summary>
		private void AddFrameControl()
		{
			// The old frame control's handlers are removed before moFrameControl is overwritten,
			// because afterwards the form would lose its only reference to them.
			this.EventDeleteFrameControl();
			this.spcDisplayLeftArea.Panel1.Controls.Clear();
			this.moFrameControl = this.moFrameContAna.FrameControl();
			if ( moFrameControl != null )
			{
				moFrameControl.Dock = DockStyle.Fill;
				this.spcDisplayLeftArea.Panel1.Controls.Add( moFrameControl );
				( ( CtlFrameContAna )moFrameControl ).SetOwnerForm( this );
				// Handlers are attached only after the control is in place, since
				// EventRegistFrameControl dereferences moFrameControl.
				EventRegistFrameControl();
				moFrameControl.Visible = true;
			}
		}
		/// <summary>
		/// 諸元表示コントロールを生成します
		/// </Summary>
		private void AddResultControl()
		{
			this.spcDisplayLeftArea.Panel2.Controls.Clear(); 
			ResultControl moResultControl = this.moFrameContAna.ResultControl();
			if ( moResultControl != null )
			{
				moResultControl.Dock = DockStyle.Fill;
				this.spcDisplayLeftArea.Panel2.Controls.Add( moResultControl );
				// Setting is called after the control is docked and added, so that it runs with
				// the control already in the panel.
				moResultControl.Setting();
			}
		}
		/// <summary>
		/// 測定結果操作コントロールを生成します
		/// </Summary>
		private void AddOperationControl()
		{
			this.spcDisplayRightArea.Panel1.Controls.Clear();
			OperationControl moOperationControl = this.moFrameContAna.OperationControl();
			if ( moOperationControl != null )
			{
				moOperationControl.Dock = DockStyle.Fill;
				this.spcDisplayRightArea.Panel1.Controls.Add( moOperationControl );
			}
		}
        #endregion

		/// <summary>
		/// VisualStyle
		/// </Summary>
		private void SetVisualStyle( Control oControl )
		{
			// Walks the whole control tree depth-first from the given control and applies the
			// Windows7 style to every control that implements IVisualStyle.
			IVisualStyle oVisualStyle = oControl as IVisualStyle;
			if ( oVisualStyle != null )
			{
				oVisualStyle.SetVisualStyle( C1.Win.C1Command.VisualStyle.Windows7 );
			}
			foreach ( Control oChildControl in oControl.Controls )
			{
				this.SetVisualStyle( oChildControl );
			}
		}

        /// <summary>
        /// イベントキャンセル
        /// </summary>
        private void EventCancellation(Control oControl)
		{
			// Recurses over the whole tree in the same way. This form implements
			// IEventCancellation itself, so calling this with the form also runs the form's own
			// EventCancel.
			IEventCancellation oEventCancellation = oControl as IEventCancellation;
			if ( oEventCancellation != null )
			{
				oEventCancellation.EventCancel();
			}
			foreach ( Control oChildControl in oControl.Controls )
			{
				this.EventCancellation( oChildControl );
			}
		}
		#endregion
		#region Interface IRefrection

		#region IEventCancellation メンバ

		public void EventCancel()
		{
			// Frame-control handlers are removed before the form-level ones. Both removal methods
			// tolerate a null target field.
			this.EventDeleteFrameControl();
			this.EventDeleteForm();
		}

		#endregion

		#endregion

		#region プライベートメソッド ( Private method )

		/// <summary>
		/// イベント登録（測定結果表示・操作画面)
		/// </Summary>
		private void EventRegistForm()
		{
			//イベントを削除する
			EventDeleteForm();
			// DocumentSavedEvent is static, so a subscription left in place would keep this form
			// reachable. EventDeleteForm therefore has to run before the form is dropped.
			DocumentManager.DocumentSavedEvent += new EventHandler<TitleEventArgs>( OnControlRefresh );
			moFrameContAna.ChangeManualModeDisplayFrame += new EventHandler<EventArgs>( OnControlRefresh );
			moFrameContAna.ContAnaManager.ChangeManualProcessEvent += new EventHandler<EventArgs>( OnChangeManualProcess );
		}

		/// <summary>
		/// イベント削除(測定結果表示・操作画面)
		/// </Summary>
		private void EventDeleteForm()
		{
			// Nothing was subscribed while moFrameContAna is null, so there is nothing to remove.
			// Removing a handler that is not attached has no effect.
			if ( moFrameContAna != null )
			{
				DocumentManager.DocumentSavedEvent -= new EventHandler<TitleEventArgs>( OnControlRefresh );
				moFrameContAna.ChangeManualModeDisplayFrame -= new EventHandler<EventArgs>( OnControlRefresh );
				moFrameContAna.ContAnaManager.ChangeManualProcessEvent -= new EventHandler<EventArgs>( OnChangeManualProcess );
			}
		}
		/// <summary>
		/// イベント登録( 測定結果表示操作画面コンポネント)
		/// </Summary>
		private void EventRegistFrameControl()
		{
			// Removes first so that repeated registration leaves one subscription per event. The
			// manager and zoom events are hooked here too, so they share the frame control's
			// lifetime.
			this.EventDeleteFrameControl();
			this.moFrameControl.ChangeCommentEvent += new EventHandler<CommentEventArgs>( OnChangeComment );
			this.moFrameControl.OnChangeCoordinateEvent += new EventHandler<CursorPositionEventArgs>( OnChangeCoordinate );
			this.moFrameContAna.ContAnaManager.ChangeCalcPointCountEvent += new EventHandler<CalcPointCountEventArgs>( OnChangeCalcPointCount );
			this.moFrameContAna.FrameContAnaToolBar.ZoomToolBar.AutoZoomRequired += new EventHandler( OnChangeAutoZoom );
			this.moFrameContAna.FrameContAnaToolBar.ZoomToolBar.ValueChanged += new EventHandler( OnChangeZoomValue );
			this.moFrameContAna.ZoomControl.TrackZoomChanged += new EventHandler( OnChangeTrackZoom );
		}
		/// <summary>
		/// イベント削除( 測定結果表示操作画面コンポネント)
		/// </Summary>
		private void EventDeleteFrameControl()
		{
			// The moFrameContAna handlers are removed under the moFrameControl check because they
			// were added together with it.
			if ( this.moFrameControl != null )
			{
				this.moFrameControl.ChangeCommentEvent -= new EventHandler<CommentEventArgs>( OnChangeComment );
				this.moFrameControl.OnChangeCoordinateEvent -= new EventHandler<CursorPositionEventArgs>( OnChangeCoordinate );
				this.moFrameContAna.ContAnaManager.ChangeCalcPointCountEvent -= new EventHandler<CalcPointCountEventArgs>( OnChangeCalcPointCount );
				this.moFrameContAna.FrameContAnaToolBar.ZoomToolBar.AutoZoomRequired -= new EventHandler( OnChangeAutoZoom );
				this.moFrameContAna.FrameContAnaToolBar.ZoomToolBar.ValueChanged -= new EventHandler( OnChangeZoomValue );
				this.moFrameContAna.ZoomControl.TrackZoomChanged -= new EventHandler( OnChangeTrackZoom );
			}
		}
		
		/// <summary>
		/// リソースを読込む
		/// </Summary>
		public void LoadResource()
		{
			//「手動操作」を表示する
			Text = ResManager.GetString( "Res_ManualOperation" );
		}
		
		/// <summary>
		/// 対象プロセス実行後に判定入力リストの各ポイント入力アイテムの値を設定
		/// </Summary>
		private void OnChangeManualProcess( object sender, EventArgs e )
		{
			// A null ManualBaseContAnaProcess means the manual sequence has ended. A non-null one
			// means the manager has moved on to a new process.
			if ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess != null )
			{
				// Runs first so that the view settings are saved into the process held by the old
				// miProcessNo before anything is switched. The method then refreshes miProcessNo.
				this.UpdateRecalcDisplaySetRevivalCond();
				this.AngleBasePointInit();
				this.ChangeTargetFormNumber();
				// With no saved view to restore, the controllers are set to auto-fit. Otherwise
				// the Normal mode only switches the coordinate mode, and the saved view is applied
				// below.
				if ( !moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag )
				{
					this.ChangeDisplayMode( E_DisplayMagnification.AutoZoom );
				}
				else
				{
					this.ChangeDisplayMode( E_DisplayMagnification.Normal );
				}
				lblComments.Text = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcCond.RecalcMessage;
				// A saved view is restored only when restoring is enabled and IsSetting shows that
				// settings were actually stored for this process.
				if ( ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag )
					&& ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcDisplaySetRevivalCond.IsSetting ) )
				{
					this.SetRecalcManualDisplaySettingRevival();
				}
			}
			else
			{
				// The flag is set before Close, because FormClosing reads it to skip the
				// confirmation.
				this.tEndManual = true;
				this.Close();
			}
		}

		/// <summary>
		/// 各コンポネントの表示情報を更新
		/// </Summary>
		private void OnControlRefresh( object sender, EventArgs e )
		{
			// ツールバー
			this.AddSmartToolBar();

			// モードによってデータを更新する
			if ( moFrameControl != null )
			{
				// Forces a repaint after the toolbar is rebuilt, whether the trigger was a
				// document save or a frame change.
				this.moFrameControl.Invalidate();
			}
		}

		/// <summary>
		/// 測定点描画領域のサイズを調節する。
		/// </Summary>
		private void OnDataDisplayAreaSizeChanged( object sender, EventArgs e )
		{
			// This can fire from the designer layout before InitData has assigned the frame, so it
			// is skipped while moFrameContAna is null.
			if ( this.moFrameContAna != null )
			{
				this.spcDisplayLeftArea.Panel1.SuspendLayout();
				SizeDouble stSize = new SizeDouble();

				// The panel's pixel size is reduced by fixed margins before it is converted to
				// millimetres. For example, a 700 by 514 panel becomes 682 by 498 pixels before
				// conversion.
				stSize.Width = UnitChangeFunction.PixeltoMM( this.spcDisplayLeftArea.Panel1.Size.Width - 18 );
				stSize.Height = UnitChangeFunction.PixeltoMM( this.spcDisplayLeftArea.Panel1.Size.Height - 16 );

				moFrameContAna.Size = stSize;
				// Layout is suspended around the size update so that the frame is laid out once,
				// when ResumeLayout(true) runs.
				moFrameContAna.ActiveController.FrameSizeLocationChanged( this.moFrameContAna, true );

				spcDisplayLeftArea.Panel1.ResumeLayout( true );
			}
		}
		/// <summary>
		/// ウィンドウの表示イベント処理
		/// </summary>

		private void FrmCalcManualInput_Load( object sender, EventArgs e )
		{
			// ワーク測定画面の各アイコンサイズをToolStripManagerに設定する
			moFrameContAna.ChangeIconSize();

			//ツールバーの生成
			this.AddSmartToolBar();
			//データ編集業務フレームコントロールの生成
			this.AddFrameControl();
			//諸元表示コントロールの生成
			this.AddResultControl();
			//測定結果操作コントロールの生成
			this.AddOperationControl();
			
			// Applied after the four areas are filled, because the walk only reaches controls that
			// are already in the tree.
			this.SetVisualStyle(this);

			//表示設定の復元が有効であれば、保存された表示設定を復元する
			if ( ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag ) &&
				( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcDisplaySetRevivalCond.IsSetting ) )
			{
				// The saved view is restored after all controls exist, since the restore drives
				// the active controller and the display mode event.
				this.SetRecalcManualDisplaySettingRevival();
			}
			
		}
		/// <summary>
		/// ウィンドウのクローズイベント処理
		/// </summary>
		private void FrmCalcManualInput_FormClosing( object sender, FormClosingEventArgs e )
		{
			// A user-initiated close asks for confirmation, and choosing No cancels the close. A
			// close triggered by the end of the sequence closes with DialogResult.OK instead.
			if ( !tEndManual )
			{
				bool ret;

				ret = TimsMessageBox.ShowYesNoDialog( "Res_ContAna", "Q0122000" );

				if ( ret )
				{
					moTimsLog.Info( "I0122001" );
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				DialogResult = DialogResult.OK;
				moTimsLog.Info( "I0122002" );
			}
			// The cleanup runs only when the close goes ahead, so a cancelled close leaves
			// subscriptions and panels intact.
			if ( e.Cancel == false )
			{
				// 画面状態保存
				this.moFrameContAna.SaveFrmCalcManualInputWindowState( this.WindowState );
				// Saves the current view into the current process, in the same way as a process
				// change does.
				UpdateRecalcDisplaySetRevivalCond();
				if ( moFrameControl != null )
				{
					this.moFrameControl.Visible = false;
				}
				// Unhooks every IEventCancellation in the tree, this form included, before the
				// shared panels are detached.
				EventCancellation(this);
				// The shared panels are taken out of the containers they were added to, so the
				// reused dialog does not show the old result panel again on its next opening.
				this.ccdSmartToolBar.Controls.Remove( FrameContAnaManualController.GetInstance.FrameContAnaToolBar );
				this.spcDisplayRightArea.Panel1.Controls.Remove( FrameContAnaManualController.GetInstance.ContAnaOperation );
				this.spcDisplayLeftArea.Panel2.Controls.Remove( FrameContAnaManualController.GetInstance.ContAnaResult );
				// Resets the flag so that the next time the reused dialog is shown, a user close
				// asks for confirmation again.
				tEndManual = false;
			}
		}
		#region ステータスバー
		/// <summary>
		/// コメントを表示する
		/// </Summary>
		private void OnChangeComment( object sender, CommentEventArgs e )
		{
			// Both a null and an empty comment clear the status text and its tooltip.
			if ( !string.IsNullOrEmpty( e.Comment ) )
			{
				sslComment.Text = e.Comment;
				sslComment.ToolTipText = e.Comment;
			}
			else
			{
				sslComment.Text = "";
				sslComment.ToolTipText = "";
			}
		}
		/// <summary>
		/// ポイント文字列を表示する
		/// </Summary>
		private void OnChangeCoordinate( object sender, CursorPositionEventArgs e )
		{
			moCursorPositionEventArgs = e;
			if ( moCursorPositionEventArgs != null )
			{
				// Display switches a non-delta format to its delta twin, and NonDisplay switches
				// it back. Opratable leaves the format as it is. For example, Reverse with Display
				// becomes ReverseDelta, and ReverseDelta with NonDisplay becomes Reverse.
				switch ( moCursorPositionEventArgs.DeltaDisplay )
				{
					case E_DeltaDisplay.Opratable:
						break;
					case E_DeltaDisplay.Display:
						if ( meCursorPositionType == E_CursorPositionType.Absolute )
						{
							meCursorPositionType = E_CursorPositionType.Delta;
						}
						else if ( meCursorPositionType == E_CursorPositionType.Reverse )
						{
							meCursorPositionType = E_CursorPositionType.ReverseDelta;
						}
						break;
					case E_DeltaDisplay.NonDisplay:
						if ( meCursorPositionType == E_CursorPositionType.Delta )
						{
							meCursorPositionType = E_CursorPositionType.Absolute;
						}
						else if ( meCursorPositionType == E_CursorPositionType.ReverseDelta )
						{
							meCursorPositionType = E_CursorPositionType.Reverse;
						}
						break;
				}
			}
			this.DisplayCursorPosition();
		}
		/// <summary>
		/// 測定ポイント数を描画する
		/// </summary>
		private void OnChangeCalcPointCount( object sender, CalcPointCountEventArgs e )
		{
			// A null event clears the count instead of leaving a stale value.
			if ( e != null )
			{
				sslCalcPointCount.Text = e.PointString;
			}
			else
			{
				sslCalcPointCount.Text = string.Empty;
			}
		}
		#endregion
		#region オートズーム、値調節
		
		/// <summary>
		/// オートズーム
		/// </Summary>
		private void OnChangeAutoZoom( object sender, EventArgs e )
		{
			// These three handlers only set or clear the flag. The effect shows on the next
			// resize, through FrmCalcManualInput_SizeChanged.
			this.AutoZoom = true;
		}
		/// <summary>
		/// 倍率値
		/// </Summary>
		private void OnChangeZoomValue( object sender, EventArgs e )
		{
			this.AutoZoom = false;
		}
		/// <summary>
		/// トラック
		/// </Summary>
		private void OnChangeTrackZoom( object sender, EventArgs e )
		{
			this.AutoZoom = false;
		}

        #endregion
		/// <summary>
		/// サイズ変更時
		/// </Summary>
		private void FrmCalcManualInput_SizeChanged( object sender, EventArgs e )
		{
			// Takes the view centre before any refit, so that the same data point stays centred
			// afterwards. It assumes InitData has already assigned moFrameContAna.
			PointD stCenterPoint = moFrameContAna.ActiveController.DrawManager.CurrentViewAreaCenterPoint();
			if ( this.AutoZoom )
			{
				// Only in auto zoom mode is the data area refitted to the new size. A manual zoom
				// is kept.
				moFrameContAna.InitDataArea();
			}

			moFrameContAna.ActiveController.DrawManager.ScrollXTo( stCenterPoint.X );
			moFrameContAna.ActiveController.DrawManager.ScrollYTo( stCenterPoint.Y );
			// Tells the controller that the view area has moved after both scrolls are done.
			moFrameContAna.ActiveController.CurrentViewAreaChanged();
		}

		/// <summary>
		/// 対象の測定範囲FORMを判断し、リストにセットする
		/// </Summary>
		private void ChangeTargetFormNumber()
		{
			// The list of usable forms is built first, so that the form number applied below
			// refers to the current process.
			this.moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.MakeUseFormList();
			this.ExecuteChangeTargetFormNumber();
		}
		/// <summary>
		/// ＦＯＲＭ番号を切り替える
		/// </Summary>
		private void ExecuteChangeTargetFormNumber()
		{
			// With no point buffer, the selected forms and bounds are left unchanged.
			if ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CalcPointBuffer != null )
			{
				//設定するモードでFORM番号を切り替え、データのbounds再計算を行う
				switch ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CoordinateMode )
				{
					//直交
					case E_ContAnaCoordinateMode.RectCoord:
						// Rectangular and polar modes select the process's form number and then
						// recompute that mode's bounds. Collation recomputes both substantial and
						// line bounds without selecting a form. Any other mode changes nothing.
						moFrameContAna.ContAnaManager.FormDataManager.RectSelectFormNumber = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.FormNumber;
						moFrameContAna.ContAnaManager.FormDataManager.RecalcRectDataBounds( true );
						break;
					//極座標
					case E_ContAnaCoordinateMode.PolarCoord:
						moFrameContAna.ContAnaManager.FormDataManager.PolarSelectFormNumber = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.FormNumber;
						moFrameContAna.ContAnaManager.FormDataManager.RecalcPolarDataBounds( true );
						break;
					//対比
					case E_ContAnaCoordinateMode.Collation:
						moFrameContAna.ContAnaManager.FormDataManager.RecalcSubstantialCollationDataBounds( true );
						moFrameContAna.ContAnaManager.FormDataManager.RecalcLineCollationDataBounds( true );
						break;
				}
			}
		}
		/// <summary>
		/// カーソル位置の表示形式を切り替える
		/// </Summary>
		private void sslCursorPosition_MouseUp( object sender, MouseEventArgs e )
		{
			// The bit test also accepts the left button together with others. The format cycles
			// Absolute, Reverse, Delta, ReverseDelta, then back to Absolute.
			if ( ( e.Button & MouseButtons.Left ) == MouseButtons.Left )
			{
				switch ( meCursorPositionType )
				{
					case E_CursorPositionType.Absolute:
						meCursorPositionType = E_CursorPositionType.Reverse;
						break;
					case E_CursorPositionType.Reverse:
						meCursorPositionType = E_CursorPositionType.Delta;
						break;
					case E_CursorPositionType.Delta:
						meCursorPositionType = E_CursorPositionType.ReverseDelta;
						break;
					case E_CursorPositionType.ReverseDelta:
						meCursorPositionType = E_CursorPositionType.Absolute;
						break;
				}
				this.DisplayCursorPosition();
			}
		}
		/// <summary>
		/// カーソル位置を表示する
		/// </Summary>
		private void DisplayCursorPosition()
		{
			if ( moCursorPositionEventArgs != null )
			{
				// The stored event formats the same point in whichever format is currently chosen.
				sslCursorPosition.Text = moCursorPositionEventArgs.PointString( meCursorPositionType );
			}
			else
			{
				sslCursorPosition.Text = string.Empty;
			}
		}
		/// <summary>
		/// 角度基点の初期化
		/// </Summary>
		private void AngleBasePointInit()
		{
			if ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess != null )
			{
				int i;
				// Only the first angle cursor result in the buffer is used. If there is none, the
				// manager keeps its previous angle base point.
				for ( i = 0; i < moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CalcPointBuffer.Count; i++ )
				{
					CalcPointInputTypeResult stCalcPointInputTypeResult = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CalcPointBuffer[i];
					if ( stCalcPointInputTypeResult is CalcInputAngleCursor.InputAngleCursorResult )
					{
						CalcInputAngleCursor.InputAngleCursorResult oInputAngleCursor = stCalcPointInputTypeResult as CalcInputAngleCursor.InputAngleCursorResult;
						moFrameContAna.ContAnaManager.AngleBasePointManager.AngleBasePointData.Copy( oInputAngleCursor.AngleBasePointData );
						break;
					}
				}
			}
		}
		#region 手動作業時の測定高速化設定
		/// <summary>
		/// 手動作業中に関しては通常の座標表示モードの表示設定で行います
		/// </Summary>
		private void SetRecalcManualDisplaySettingRevival()
		{
			// Applies the saved view in order: coordinate and collation mode, overlap flags, zoom,
			// the mode-specific setting, then the centre. A final display mode event redraws the
			// result.
			RecalcDisplaySetRevivalCond oRecalcDisplaySetRevivalCond = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcDisplaySetRevivalCond;

            // 測定モードの切り替えを行う
            moFrameContAna.DisplayMode = oRecalcDisplaySetRevivalCond.CoordinateMode;
            // コレーションモードの切り替えを行う
            if ( moFrameContAna.CollationMode != oRecalcDisplaySetRevivalCond.CollationMode )
            {
                // The extra display mode event and frame rebuild run only when the collation mode
                // actually changes.
                moFrameContAna.CollationMode = oRecalcDisplaySetRevivalCond.CollationMode;
                moFrameContAna.ExecChangeDisplayModeEvent();
                moFrameContAna.FrameContAnaDisplayFrame();
            }
            else
            {
                moFrameContAna.CollationMode = oRecalcDisplaySetRevivalCond.CollationMode;
            }
			// 直角、極座標、対比それぞれの重ね表示設定の切り替えを行う
			this.SetOverlapDisplayRevival();
            // ズーム設定の切り替えを行う
			moFrameContAna.ActiveController.IsProportional = oRecalcDisplaySetRevivalCond.RevivalZoomSettings.IsProportional;
			// Proportional zoom is set before ZoomData, so that the saved horizontal and vertical
			// zoom are applied under that setting.
			moFrameContAna.ActiveController.DrawManager.ZoomData( oRecalcDisplaySetRevivalCond.RevivalZoomSettings.HZoom, oRecalcDisplaySetRevivalCond.RevivalZoomSettings.VZoom );
            // 極座標と対比座標はモード別で処理を行う
			switch ( oRecalcDisplaySetRevivalCond.CoordinateMode )
            {
                // Only polar mode restores polarity, and only collation mode restores the
                // difference zoom. The rectangular mode needs neither.
                case E_ContAnaCoordinateMode.PolarCoord:
                    // 極座標の現在の表示極性の切り替えを行う
					this.moFrameContAna.FrameDisplayManager.PolarCoordController.Polarity = oRecalcDisplaySetRevivalCond.Polarity;
                    break;
                case E_ContAnaCoordinateMode.Collation:
                    CollationDraw.CollationDrawController oCollationDrawController;
                    // コレーションの現在の表示極性の切り替えを行う
					if ( oRecalcDisplaySetRevivalCond.CollationMode == E_CollationMode.SubstantialDraw )
                    {
						oCollationDrawController = moFrameContAna.FrameDisplayManager.SubstantialDrawController;
                    }
                    else
                    {
						oCollationDrawController = moFrameContAna.FrameDisplayManager.LineDrawController;
                    }
					// The saved difference zoom goes to whichever collation controller matches the
					// saved collation mode, and its draw data is then rebuilt.
					oCollationDrawController.CollationDisplayCond.DiffZoom = oRecalcDisplaySetRevivalCond.DiffZoom;
					oCollationDrawController.UpdateDrawData();

                    break;
            }
			// 新規中心座標を設定する
			moFrameContAna.ActiveController.DrawManager.ScrollXTo( oRecalcDisplaySetRevivalCond.DisplayCenterPoint.X );
			// The saved point's Z coordinate is the vertical scroll target.
			moFrameContAna.ActiveController.DrawManager.ScrollYTo( oRecalcDisplaySetRevivalCond.DisplayCenterPoint.Z );
			moFrameContAna.ActiveController.CurrentViewAreaChanged();
			// 各モード要素の表示状態の切り替えを行い描画更新する
			moFrameContAna.ExecChangeDisplayModeEvent();

			//手動検出ではリザルトマネージャーの判定入力リストの各ポイント入力アイテムの値は設定していないので
			//ここで判定入力リストの次のポイントへ移動し、各ポイント入力アイテムの値を設定する
			moFrameContAna.ContAnaManager.OnNextPointInput();
			
		
		}

        /// <summary>
        /// 重ね表示の設定
        /// </summary>
        private void SetOverlapDisplayRevival()
        {
            // Assumes both saved flag lists have at least as many entries as FormDataInfoList, or
            // indexing throws.
            RecalcDisplaySetRevivalCond oRecalcDisplaySetRevivalCond = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.RecalcDisplaySetRevivalCond;
			for ( int i = 0; i < moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList.Count; i++ )
			{
				//しかるべき要素の重ね表示設定の切り替えを行う
                if ( moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i].ConnectionFormDataInfo == null )
                {
                    // 接続なし
                    oRecalcDisplaySetRevivalCond.RectDisplayFlagList[i] = false;
                    // A form with no connected form data cannot be overlaid, so its saved flags
                    // are forced to false in the stored settings too.
                    oRecalcDisplaySetRevivalCond.PolarDisplayFlagList[i] = false;
                }
                moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i].RectDisplayFlag = oRecalcDisplaySetRevivalCond.RectDisplayFlagList[i];
                moFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i].PolarDisplayFlag = oRecalcDisplaySetRevivalCond.PolarDisplayFlagList[i];
			}
            //FORM番号をセットの必要があるので以下を実施する
            this.ExecuteChangeTargetFormNumber();
        }

        /// <remarks>手動作業時の測定高速化</remarks>
		private void UpdateRecalcDisplaySetRevivalCond()
		{
			// Uses the index captured earlier rather than the current one, so the settings land in
			// the process that was shown until now.
			BaseContAnaProcess oContAnaProcess = moFrameContAna.ContAnaManager.ContAnaProcessResultList[ this.miProcessNo ];
			if ( oContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag )
			{
				// 高速再計算時の表示を行う
				oContAnaProcess.RecalcDisplaySetRevivalCond.SetRecalcDisplayRevivalInfo( this.moFrameContAna );

				if ( !oContAnaProcess.RecalcDisplaySetRevivalCond.IsSetting )
				{
					// IsSetting is what lets a later restore use these settings. It is set on the
					// first save only and is never cleared here.
					oContAnaProcess.RecalcDisplaySetRevivalCond.IsSetting = true;
				}
			}

			// Refreshed last, so that the next save targets whichever process is current now.
			this.GetProcessNo();
		}

        /// <remarks>手動作業時の測定高速化</remarks>
		private void GetProcessNo()
		{
			// CalPos appears to count from 1, since the index is CalPos minus 1; for example,
			// CalPos 1 gives index 0.
			this.miProcessNo = moFrameContAna.ContAnaManager.CalPos - miProcessNoAdjustValue;
		}
        #endregion

		/// <summary>
		/// 表示モードを列挙程度で変更する
		/// </summary>
		/// <param name="oEnum">表示モード</param>
		private void ChangeDisplayMode( E_DisplayMagnification oEnum )
		{
			// AutoZoom sets the flag on all four controllers, that is rectangular, polar,
			// substantial and line. Normal does not clear those flags; it only switches the mode.
			if ( oEnum == E_DisplayMagnification.AutoZoom )
			{
				this.moFrameContAna.FrameDisplayManager.RectCoordController.AutoZoomFlag = true;
				this.moFrameContAna.FrameDisplayManager.PolarCoordController.AutoZoomFlag = true;
				this.moFrameContAna.FrameDisplayManager.SubstantialDrawController.AutoZoomFlag = true;
				this.moFrameContAna.FrameDisplayManager.LineDrawController.AutoZoomFlag = true;
				moFrameContAna.DisplayMode = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CoordinateMode;
				moFrameContAna.ExecChangeDisplayModeEvent();
				if ( moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.Collation )
				{
					// In collation mode the active controller is cast to CollationDrawController.
					// The cast assumes ExecChangeDisplayModeEvent has already made a collation
					// controller active.
					CollationDraw.CollationDrawController oCollationController = (CollationDraw.CollationDrawController)moFrameContAna.ActiveController;
					if ( oCollationController.CollationDisplayCond != null )
					{
						oCollationController.CollationDisplayCond.DiffAutoZoomFlag = true;
					}
					// The difference axis is fitted as well, with its flag set first when display
					// conditions exist.
					moFrameContAna.ActiveController.DiffAutoZoom();
				}
			}
			else
			{
				moFrameContAna.DisplayMode = moFrameContAna.ContAnaManager.ManualBaseContAnaProcess.CoordinateMode;
				moFrameContAna.ExecChangeDisplayModeEvent();
			}
		}
        #endregion
	}
}
