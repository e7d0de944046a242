/*
 * A user control that hosts a one-button toolbar, runs the coordinate-synchro menu item against a
 * frame, and keeps the button's enabled and checked state up to date. The constructor wires the
 * command, holder and toolbar and subscribes to the menu item's change event. InitSettings must
 * then be called with a frame. It detaches the handlers from any previous frame, attaches to the
 * new frame's right-click event and the shared ContAnaMenuTool enable-state event, and refreshes
 * the button. Toolbar clicks and right-click requests both end in OnMenuItemFrame_Click, which
 * finds the menu item through the command's UserData. Until a frame is set, clicks and state
 * refreshes do nothing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemSettingPanel;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using C1.Win.C1Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// 設定パネル（座標系連動）
    /// </summary>
    public class CtlSettingPanel : UserControl, IEventCancellation
    {
        #region 変数

        /// <summary>
        /// TimsLogger
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// フレーム
        /// </summary>
        private FrameContAna moFrameContAna;

        /// <summary>
        /// 座標系連動メニュー
        /// </summary>
        private readonly MenuItemCoordSynchroMode moCoordSynchroMode = new MenuItemCoordSynchroMode();

        /// <summary>
        /// Command holder that owns the single command; the toolbar reads its commands through
        /// CommandHolder.
        /// </summary>
        private readonly C1CommandHolder chdSettingPanel = new C1CommandHolder();
        private readonly C1ToolBar ctbSettingPanel = new C1ToolBar();
        private readonly C1Command cmdCoordSynchroMode = new C1Command();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlSettingPanel()
        {
            this.cmdCoordSynchroMode.Name = "cmdCoordSynchroMode";
            // The click handler gets the menu item back from UserData by casting, so the item
            // stored here must implement IMenuItemFrame or clicks do nothing.
            this.cmdCoordSynchroMode.UserData = moCoordSynchroMode;
            this.cmdCoordSynchroMode.Click += new ClickEventHandler(this.OnMenuItemFrame_Click);
            this.chdSettingPanel.Commands.Add(this.cmdCoordSynchroMode);
            C1CommandLink clkCoordSynchroMode = new C1CommandLink();
            clkCoordSynchroMode.Command = this.cmdCoordSynchroMode;
            this.ctbSettingPanel.CommandHolder = this.chdSettingPanel;
            this.ctbSettingPanel.CommandLinks.Add(clkCoordSynchroMode);
            this.ctbSettingPanel.Dock = DockStyle.Fill;
            this.Controls.Add(this.ctbSettingPanel);

            // Resource texts are applied after the command is added to the holder, so the command
            // is already in it when the texts are set.
            ContAnaMenuTool.SetMenuResString(this.chdSettingPanel);
            // This subscription is made once per control and is not removed by EventDelete, unlike
            // the two frame-related subscriptions.
            moCoordSynchroMode.ChangeCoordSynchroModeEvent += this.OnChangeState;
        }

        #endregion

        #region 初期設定

        /// <summary>
        /// フレームを受け取り初期設定する
        /// </summary>
        /// <param name="obj">フレーム</param>
        public void InitSettings(FrameContAna obj)
        {
            // 前のフレームのイベントを解除してから差し替える
            this.EventDelete();
            this.moFrameContAna = obj;
            this.EventRegist();
            // Refreshes the button at once, so it reflects the new frame before any event arrives.
            this.ChangeDisplayMode(moFrameContAna.DisplayMode);
        }

        /// <summary>
        /// 表示モードの変更
        /// </summary>
        /// <param name="eMode">表示モード</param>
        public void ChangeDisplayMode(E_ContAnaCoordinateMode eMode)
        {
            // The state is recomputed inside OnChangeState from the frame's own DisplayMode.
            this.OnChangeState(this, EventArgs.Empty);
        }

        /// <summary>
        /// 登録したイベントを解除する
        /// </summary>
        public void EventCancel()
        {
            // Implements IEventCancellation by removing the frame and ContAnaMenuTool
            // subscriptions made in EventRegist.
            this.EventDelete();
        }

        #endregion

        #region イベント

        private void EventRegist()
        {
            // Right-click requests from the manager are routed to the same code path as a toolbar
            // click.
            this.moFrameContAna.ContAnaManager.RightClickSettingEvent += this.OnRightClickSetting;
            // ContAnaMenuTool's event is static, so it keeps a reference to this control until
            // EventDelete removes it.
            ContAnaMenuTool.ChangeEnableStateEvent += this.OnChangeState;
        }

        private void EventDelete()
        {
            // No frame is set before the first InitSettings call, so there is nothing to
            // unsubscribe yet.
            if (this.moFrameContAna != null)
            {
                this.moFrameContAna.ContAnaManager.RightClickSettingEvent -= this.OnRightClickSetting;
                ContAnaMenuTool.ChangeEnableStateEvent -= this.OnChangeState;
            }
        }

        /// <summary>
        /// 右クリックメニューの座標系連動は、このパネルのメニューと同じものを実行する
        /// </summary>
        private void OnRightClickSetting(object sender, EventArgs e)
        {
            // The command is passed as sender because the click handler casts sender to C1Command
            // to read UserData. The null event args are never read.
            this.OnMenuItemFrame_Click(this.cmdCoordSynchroMode, null);
        }

        /// <summary>
        /// 使用可否とチェック状態の更新（右クリックメニューと同じ条件：直交座標・手動追加でない・通常時）
        /// </summary>
        private void OnChangeState(object sender, EventArgs e)
        {
            // Before InitSettings there is no frame to test, so the button keeps its current
            // state.
            if (this.moFrameContAna == null)
            {
                return;
            }
            // All three conditions must hold: manual availability is off, the display mode is
            // RectCoord, and ContAnaMenuTool reports the basic state. For example, any display
            // mode other than RectCoord disables the button even when the other two conditions are
            // true.
            this.cmdCoordSynchroMode.Enabled = this.moFrameContAna.ContAnaManager.IsAvailableManual == false &&
                this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord &&
                ContAnaMenuTool.IsBasicState;
            // The check mark mirrors the shared OperationCond.CoordSynchroMode flag, whether or
            // not the button is enabled.
            this.cmdCoordSynchroMode.Checked = ContAnaSystemCond.GetInstance.OperationCond.CoordSynchroMode;
        }

        /// <summary>
        /// メニューの実行
        /// </summary>
        private void OnMenuItemFrame_Click(object sender, ClickEventArgs e)
        {
            // Sender must be a C1Command. If its UserData is not an IMenuItemFrame, oItem is null
            // and the click is ignored.
            IMenuItemFrame oItem = ((C1Command)sender).UserData as IMenuItemFrame;
            // Clicks arriving before a frame is set are also ignored.
            if (oItem != null && this.moFrameContAna != null)
            {
                try
                {
                    ContAnaMenuItemBase oContAnaItem = oItem as ContAnaMenuItemBase;
                    // The frame's CancelCheck receives the item before it is logged and executed.
                    this.moFrameContAna.CancelCheck(oContAnaItem);
                    moTimsLog.Info(oContAnaItem.InfoLogId);
                    oItem.Execute(this.moFrameContAna);
                }
                catch (TimsException ex)
                {
                    // Only TimsException is caught and shown to the user; any other exception
                    // propagates to the caller.
                    ex.ShowMessage();
                }
            }
        }

        #endregion
    }
}
