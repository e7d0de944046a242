/*
 * Hosts the setting, input, process and analysis-condition panels and binds all four to one frame
 * object. InitSettings swaps the frame, moves the display-mode subscription to it, then
 * initializes each panel with that frame. When the frame raises a display-mode change, the handler
 * forwards it to every panel. The other public members only delegate: menu command lookups go to
 * the input panel, and custom page and icon size updates go to the process panel.
 */
using System;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.Document.Panel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    public partial class CtlContAnaOperation : OperationControl, IEventCancellation
    {
        #region 変数
        private ContAnaFrame.FrameContAna moFrameContAna;
        #endregion

        // コンストラクタ
        public CtlContAnaOperation()
        {
            InitializeComponent();
        }

        #region 初期設定
        /// <summary>
        /// フレームを受け取り各パネルを初期設定する
        /// </summary>
        /// <param name="obj">フレーム</param>
        public void InitSettings(ContAnaFrame.FrameContAna obj)
        {
            // Unsubscribing from the frame held so far before replacing it keeps a re-initialized
            // control from also reacting to the old frame's events; on the first call the field is
            // null and nothing is removed.
            EventDelete();
            moFrameContAna = obj;
            EventRegist();
            // Panels are initialized only after the subscription, each with the same frame
            // instance.
            ctlSettingPanel.InitSettings(moFrameContAna);
            ctlInputPanel.InitSettings(moFrameContAna);
            ctlProcessPanel.InitSettings(moFrameContAna);
            ctlAnaCondPanel.InitSettings(moFrameContAna);
            this.Refresh();
        }
        #endregion

        #region イベント解除
        /// <summary>
        /// 登録したイベントを解除する
        /// </summary>
        public void EventCancel()
        {
            // Removes only the display-mode handler; the field keeps its frame reference.
            EventDelete();
        }
        #endregion

        #region イベント登録
        private void EventRegist()
        {
            moFrameContAna.ChangeDisplayModeEvent += new EventHandler<ContAnaFrame.DisplayModeEventArgs>(OnChangeDisplayMode);
        }
        #endregion

        #region イベント削除
        private void EventDelete()
        {
            if (moFrameContAna != null)
            {
                // A fresh delegate instance still removes the earlier one, because delegate
                // removal matches on target and method.
                moFrameContAna.ChangeDisplayModeEvent -= new EventHandler<ContAnaFrame.DisplayModeEventArgs>(OnChangeDisplayMode);
            }
        }
        #endregion

        #region 表示モード変更
        private void OnChangeDisplayMode(object sender, ContAnaFrame.DisplayModeEventArgs e)
        {
            // Only the setting and analysis-condition panels receive the new mode value; the input
            // and process panels refresh with no argument.
            ctlSettingPanel.ChangeDisplayMode(e.DisplayMode);
            ctlInputPanel.ChangeDisplayMode();
            ctlProcessPanel.ChangeDisplayMode();
            ctlAnaCondPanel.ChangeDisplayMode(e.DisplayMode);
        }
        #endregion

        #region カスタムページ更新
        public void UpdateCustomPage()
        {
            ctlProcessPanel.UpdateCustomPage();
        }
        #endregion

        #region メニューコマンド取得
        /// <summary>
        /// 入力種別に対応するメニューコマンドを取得する
        /// </summary>
        public C1Command InputTypeMenuCommand(CalcPointInput.E_InputType eInputType)
        {
            return ctlInputPanel.InputTypeMenuCommand(eInputType);
        }

        /// <summary>
        /// 入力メニューに対応するメニューコマンドを取得する
        /// </summary>
        internal C1Command InputMenuCommand(ContAnaFrame.RightClickMenu.E_InputMenu eInputMenu)
        {
            return ctlInputPanel.InputMenuCommand(eInputMenu);
        }
        #endregion

        #region アイコンサイズ変更
        public void ChangeIconSize(int iIconSize)
        {
            ctlProcessPanel.ChangeIconSize(iIconSize);
        }
        #endregion
    }
}
