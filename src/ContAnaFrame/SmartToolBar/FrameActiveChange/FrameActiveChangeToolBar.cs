/*
 * Provides a single toggle button that switches an analysis frame between its operable state and
 * its initial state. The button starts unpressed. InitSettings stores the frame and fills in the
 * tooltip, and it must run before a click or a call to ChangeCmdState. A click flips the pressed
 * state and, depending on the new value, asks the document control to activate the frame, or to
 * return to the initial state and then reposition the frame. ChangeCmdState lets outside code
 * bring the button back in line with the frame's actual visibility.
 */
using System;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange
{
    /// <summary>
    /// 「フレーム作業状態変更」を行うスマートツールバー です。
    /// </summary>
    public partial class FrameActiveChangeToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {

        #region ロガー

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region メモリ

        /// <summary>
        /// 解析フレームのオブジェクト。
        /// </summary>
        private FrameContAna moFrameContAna;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrameActiveChangeToolBar()
        {
            this.InitializeComponent();
            // Forced off after construction so the toggle always starts in the inactive state,
            // whatever the designer settings.
            this.cmdFrameActive.Pressed = false;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            this.moFrameContAna = oFrameContAna;

            LoadResource();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ツールバー
        /// </summary>
        public C1ToolBar C1ToolBar { get { return this.ctbFrameActive; } }

        #endregion

        #region 外部メソッド

        /// <summary>
        /// コマンドボタンの状態を解析フレームの表示状態によって変更する。
        /// </summary>
        public void ChangeCmdState()
        {
            // With no document control the pressed state is left as it was; otherwise it mirrors
            // whether the frame control is currently visible.
            if (this.moFrameContAna.Document.DocumentControl != null)
            {
                //解析フレームの表示状態をボタンの押下状態に反映する
                this.cmdFrameActive.Pressed = this.moFrameContAna.FrameControl().Visible;
            }
        }

        #endregion

        #region リソース

        /// <summary>
        /// リソースを読み込みます。 
        /// </summary>
        public void LoadResource()
        {
            // The holder contains only the one command; its UserData key becomes its tooltip, and
            // a key that is not a string or is empty is skipped.
            foreach (C1Command oCommand in this.chdFrameContAnaToolBar.Commands)
            {
                //ツールチップ文字列
                string sToolTipText = oCommand.UserData as string;
                if (!String.IsNullOrEmpty(sToolTipText))
                {
                    oCommand.ToolTipText = ResManager.GetString(sToolTipText);
                }
            }
        }


        #endregion

        #region イベントハンドラ

        #region 表示切替

        /// <summary>
        /// 解析フレーム表示切替
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmdFrameActive_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106300");
            //解析フレーム操作状態変更
            this.cmdFrameActive.Pressed = !this.cmdFrameActive.Pressed;
            // The state is flipped before this test, so the branch sees the new value: an
            // unpressed button becomes pressed and activates the frame. Both branches use
            // DocumentControl directly, so it must be set whenever the button can be clicked; when
            // turning off, the initial state is restored before the frame is repositioned.
            if (this.cmdFrameActive.Pressed)
            {
                //ダブルクリックにより操作可能状態にする
                this.moFrameContAna.Document.DocumentControl.ActiveDblClickFrame(this.moFrameContAna);
            }
            else
            {
                //初期状態に戻す
                this.moFrameContAna.Document.DocumentControl.NonActiveDblClickFrame();
                //表示位置をフレームの高さの右上に戻す。
                moFrameContAna.FrameContAnaDisplayFrame();
            }
        }

        #endregion

        #region コマンド

        /// <summary>
        /// コマンド選択
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            CommandSelect((C1Command)sender);
        }

        #endregion

        #endregion

    }
}
