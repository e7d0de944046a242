/*
 * Connects the zoom toolbar with a contour frame. Toolbar requests and mouse drags are turned into
 * zoom command objects and handed to the frame toolbar's SetFireCommandEvent, rather than applied
 * directly. SetToolBar must run first, because it stores the target frame and toolbar and wires
 * their events; InitData then loads the active controller's zoom settings into the toolbar. The
 * track mode chosen on the toolbar is kept in meZoomTrackMode and decides the cursor, whether
 * MouseZoomOperation is true, and which command MouseDown issues. MouseDown zooms to a dragged
 * rectangle, or at the clicked point when the rectangle's width rounds to zero, and then raises
 * TrackZoomChanged.
 */
using System;			// EventHandler
using System.Windows.Forms;		// MouseEventArgs
using Brasanor.Selrazo.Tims.Drawing;		// Zoom
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;		// RectTracker
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
    /// <summary>
    /// コンタ図面のズーム（表示拡大・縮小）用のコントロールクラス
    /// </summary>
    public class ContAnaZoomControl
    {
        /// <summary>ズーム操作対象のコンタ図面</summary>
		FrameContAna moTarget;
		/// <summary>FrameContAnaToolBar のズーム用ツールバー</summary>
        ZoomToolBar moToolBar;

		/// <summary>左クリック・ドラッグ時のズームの動作モード</summary>
		E_ZoomTrackMode meZoomTrackMode = E_ZoomTrackMode.None;

		/// <summary>左クリック・ドラッグの動作モードのズーム値変更で変更が発行された場合</summary>
		internal event EventHandler TrackZoomChanged;
		/// <summary>左クリック・ドラッグの動作モードのズーム値変更で変更が発行された場合</summary>
		private void OnTrackZoom()
		{
			// The event is raised with null EventArgs, so handlers cannot read anything from e.
			if( TrackZoomChanged != null ) {
				TrackZoomChanged( this, null );
			}
		}

		/// <summary>ツールバーでズームの自動ズームが指示された場合</summary>
		private void OnAutoZoomRequest( object sender, EventArgs e )
		{
			// The command is only built and passed on here; this class changes no zoom value
			// itself.
			CommandAutoZoom oCommand = new CommandAutoZoom( moTarget );
			moToolBar.FrameContAnaToolBar.SetFireCommandEvent( oCommand );
		}
		/// <summary>ツールバーでズーム値が変更された場合</summary>
		private void OnZoomValueChanged( object sender, EventArgs e )
		{
			// Carries the toolbar's current Value as the new zoom settings for the target.
			CommandSetZoomValue oCommand = new CommandSetZoomValue( moTarget, moToolBar.Value );
			moToolBar.FrameContAnaToolBar.SetFireCommandEvent( oCommand );
		}
		/// <summary>ツールバーで左クリック・ドラッグの動作モードが変更された場合</summary>
		private void OnTrackZoomModeChanged( object sender, EventArgs e )
		{
			// The stored mode is read later by CursorType, MouseZoomOperation and MouseDown.
			meZoomTrackMode = moToolBar.TrackZoomMode;

			// マウスカーソルが変わったときのためにおく。
			moTarget.ActiveController.ChangeMouseCursor();

			moTarget.ActiveController.DisplayStatusBarComment();
            // 拡大縮小表示のとき他の操作権が使用できなくなるため追加
            if (MouseZoomOperation == true)
            {
                moTarget.HandCancelCheck(true);
                moTarget.DrawingCenterCancelCheck(true);
            }
		}
		/// <summary>コンタ図面の表示・非表示の切り換えイベント</summary>
		/// <remarks>コンタ図面表示が切り換えられた際は、それに同期するように左クリック・ドラッグのボタン表示を切り換える</remarks>
		private void OnFrameConntrolVisibleChanged( object sender, EventArgs e )
		{
			// Keeps the track-zoom buttons shown exactly while the frame control is visible.
			moToolBar.ShowTrackZoomButtons = moTarget.FrameControl().Visible;
		}

		/// <summary>ズーム動作中は true を返す</summary>
		public bool MouseZoomOperation
		{
			get
			{
				// None means no track zoom is active; any other mode means left clicks zoom.
				return meZoomTrackMode != E_ZoomTrackMode.None;
			}
		}

		/// <summary>コンタ図面ズームディアログを初期化する</summary>
		/// <remarks>初期化後にアクティブ表示コントローラが設定されないと実質的に使い物にならない。</remarks>
		public void InitData()
		{
            // Relies on SetToolBar having already set moTarget and moToolBar.
            moToolBar.ShowTrackZoomButtons = moTarget.FrameControl().Visible;

            // The proportional option is enabled only when the active controller supports it.
            moToolBar.ProportionalEnabled = moTarget.ActiveController.IsProportionalModeSupported;

			moToolBar.Value = moTarget.ActiveController.ZoomSettings;
            moToolBar.ApplyChanges();
		}

        /// <summary>ズーム対象のコンタ図面を指定の上、ズーム用コントロールを初期化する</summary>
        /// <param name="oTarget">ズーム対象のコンタ図面</param>
        public void SetToolBar(FrameContAna oTarget)
        {
            // Removing before adding keeps a single VisibleChanged subscription when SetToolBar is
            // called again for the same frame.
            moTarget = oTarget;

            moTarget.FrameControl().VisibleChanged -= OnFrameConntrolVisibleChanged;
            moTarget.FrameControl().VisibleChanged += OnFrameConntrolVisibleChanged;

            // Handlers are detached from the previous toolbar, so it no longer sends commands
            // through this control.
            if (moToolBar != null)
            {
                moToolBar.AutoZoomRequired -= OnAutoZoomRequest;
                moToolBar.ValueChanged -= OnZoomValueChanged;
                moToolBar.TrackZoomModeChanged -= OnTrackZoomModeChanged;
            }
            moToolBar = moTarget.FrameContAnaToolBar.ZoomToolBar;
            moToolBar.AutoZoomRequired += OnAutoZoomRequest;
            moToolBar.ValueChanged += OnZoomValueChanged;
            moToolBar.TrackZoomModeChanged += OnTrackZoomModeChanged;

            // コンタ図面の開閉に合わせる。
            moToolBar.ShowTrackZoomButtons = moTarget.FrameControl().Visible;
        }

		#region "コンタ図面ズーム (左クリック)"
		/// <summary>マウスの左ボタンが押下された時、実際に図面をズームさせる</summary>
		/// <param name="sender">対象のコンタ図面</param>
		/// <param name="e">マウスの情報</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
		public void MouseDown( object sender, MouseEventArgs e )
        {
			// 1デバイス座標系
			Brasanor.Selrazo.Tims.Drawing.CustomCursors.RectTracker oRemember = new Brasanor.Selrazo.Tims.Drawing.CustomCursors.RectTracker();
			// The minimum rubber-band size is 15 by 15 in document units, scaled like the click
			// point. For example, with DocumentZoom 2 it is 30 by 30, and a click at (100, 50)
			// starts the band at (200, 100).
			PointD oMin = new PointD( 15, 15 );
			oMin.X *= moTarget.ActiveController.DocumentZoom;
			oMin.Y *= moTarget.ActiveController.DocumentZoom;
            System.Drawing.Point oMinPoint = System.Drawing.Point.Round(oMin.ConvertToPointF);
			PointD oPoint = new PointD( e.X, e.Y );
			oPoint.X *= moTarget.ActiveController.DocumentZoom;
			oPoint.Y *= moTarget.ActiveController.DocumentZoom;
            System.Drawing.Point oClickPoint = System.Drawing.Point.Round(oPoint.ConvertToPointF);
			oRemember.MinSize = new System.Drawing.Size( oMinPoint.X, oMinPoint.Y );

			// A false return from TrackRubberBand ends the click with no command and no
			// TrackZoomChanged.
			if( !oRemember.TrackRubberBand( (Control)sender,
                    new System.Drawing.Rectangle(oClickPoint.X, oClickPoint.Y, 0, 0),
                true,
                    new System.Drawing.Point(
				oClickPoint.X, oClickPoint.Y ),
				E_BasePointLocation.CONST_POINT_LEFT_UP,
				moTarget.ActiveController.ActiveZoomBounds ) ) {
				return;
			}

			// Trackerから得られる座標は表示座標なので、表示座標の倍率に直す
			RectangleD oRect = new RectangleD( 
				oRemember.Rect.X / moTarget.ActiveController.DocumentZoom,
				oRemember.Rect.Y / moTarget.ActiveController.DocumentZoom,
				oRemember.Rect.Right / moTarget.ActiveController.DocumentZoom - 
					oRemember.Rect.X / moTarget.ActiveController.DocumentZoom,
				oRemember.Rect.Bottom / moTarget.ActiveController.DocumentZoom -
					oRemember.Rect.Y / moTarget.ActiveController.DocumentZoom );
            // Dragging up or left gives negative extents, which are flipped so that X and Y are
            // the top-left corner. For example, X 200 and Width -60 become X 140 and Width 60.
            if (oRect.Width < 0)
            {
                oRect.X += oRect.Width;
                oRect.Width *= -1;
            }
            if (oRect.Height < 0)
            {
                oRect.Y += oRect.Height;
                oRect.Height *= -1;
            }
            System.Drawing.Rectangle oRectangle = System.Drawing.Rectangle.Round(oRect.ConvertToRectangleF);

            // Only the rounded Width decides between a rectangle zoom and a point zoom; a width of
            // 0 counts as a plain click, whatever the height.
            if (oRectangle.Width != 0)
            { // 範囲を指定したコンタ図面拡大縮小
                // With mode None neither case matches, yet TrackZoomChanged is still raised below.
                switch (meZoomTrackMode)
                {
                    case E_ZoomTrackMode.ZoomIn:
                        CommandZoomIntoRect oZoomIn = new CommandZoomIntoRect(moTarget, oRectangle, moTarget.ActiveController.IsProportional);
                        moToolBar.FrameContAnaToolBar.SetFireCommandEvent(oZoomIn);
                        break;
                    case E_ZoomTrackMode.ZoomOut:
                        CommandZoomOutRect oZoomOut = new CommandZoomOutRect(moTarget, oRectangle, moTarget.ActiveController.IsProportional);
                        moToolBar.FrameContAnaToolBar.SetFireCommandEvent(oZoomOut);
                        break;
                }
                OnTrackZoom();
                return;
            }

			// デバイス座標系を物理座標系に変換
			PointD oPhysicalPointD = moTarget.ActiveController.DrawManager.GPtoDP(
				new PointD( e.X, e.Y ) );

            // 点の拡大縮小
            switch( meZoomTrackMode ) {
			case E_ZoomTrackMode.ZoomIn:
                // Point zoom uses the unscaled mouse position mapped by GPtoDP. Proportional
                // settings use one factor for both axes; otherwise separate horizontal and
                // vertical factors are used.
                if (moTarget.ActiveController.ZoomSettings.IsProportional)
                {
                    CommandZoomInAtPoint oTrackZoomIn = new CommandZoomInAtPoint(moTarget, oPhysicalPointD, moToolBar.ZoomInValue(), moToolBar.ZoomInValue());
					moToolBar.FrameContAnaToolBar.SetFireCommandEvent( oTrackZoomIn );
				}
				else
				{
					CommandZoomInAtPoint oTrackZoomIn = new CommandZoomInAtPoint( 
						moTarget, oPhysicalPointD, moToolBar.HZoomInValue(), moToolBar.VZoomInValue() );
					moToolBar.FrameContAnaToolBar.SetFireCommandEvent( oTrackZoomIn );
				}
				break;
			case E_ZoomTrackMode.ZoomOut:
                if (moTarget.ActiveController.ZoomSettings.IsProportional)
                {
                    CommandZoomOutAtPoint oTrackZoomOut = new CommandZoomOutAtPoint(moTarget, oPhysicalPointD, moToolBar.ZoomOutValue(), moToolBar.ZoomOutValue());
					moToolBar.FrameContAnaToolBar.SetFireCommandEvent( oTrackZoomOut );
				}
				else
				{
					CommandZoomOutAtPoint oTrackZoomOut = new CommandZoomOutAtPoint( 
						moTarget, oPhysicalPointD, moToolBar.HZoomOutValue(), moToolBar.VZoomOutValue() );
					moToolBar.FrameContAnaToolBar.SetFireCommandEvent( oTrackZoomOut );
				}
				break;
			}

			// Raised after a point zoom, and also when the mode is None and no command was issued.
			OnTrackZoom();
		}
		/// <summary>アクティブなコンタ図面が変更された後、この処理を呼び出してズーム単位などを変更する。</summary>
		public void ActiveDisplayControllerChanged()
        {
            // Before SetToolBar there is no toolbar, so the call does nothing.
            if (moToolBar != null)
            {
                moToolBar.Value = (moTarget.ActiveController.ZoomSettings);
            }
		}
		/// <summary>さらにズームする連続動作を解除する</summary>
		public void ClearZoomInOut()
        {
            if (moToolBar != null)
            {
                // Also does nothing before SetToolBar has supplied a toolbar.
                moToolBar.ClearTrackZoomInOut();
            }
		}
		#endregion
		/// <summary>マウスカーソルの種類を取得する。</summary>
		public E_CursorType CursorType
		{
			get
			{
				// Any mode other than ZoomIn or ZoomOut, including None, shows the plain arrow.
				switch( meZoomTrackMode ) {
				case E_ZoomTrackMode.ZoomIn: return E_CursorType.ZoomIn;
				case E_ZoomTrackMode.ZoomOut: return E_CursorType.ZoomOut;
				default: return E_CursorType.Arrow;
				}
			}
		}
	}
}
