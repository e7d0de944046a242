/*
 * Lets the user pick two background colors for an analysis frame, one for the results frame and
 * one for the graph, through two color buttons hosted on the toolbar. InitSettings stores the
 * frame and its toolbar, fills in the tooltips and starts both pickers at the frame's current
 * InfoBackColor and DataBackColor. When a picker reports a new color, its handler builds a change
 * command carrying that color and fires it through the frame toolbar. InitSettings must run before
 * any color change, because the handlers use the stored references.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting
{
    /// <summary>
    /// 「色指定」を行うスマートツールバー です。
    /// </summary>
    public partial class ColorSettingToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {

        #region ロガー

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region フィールド

        /// <summary>
        /// 解析フレームのオブジェクト。
        /// </summary>
        private FrameContAna moFrameContAna;

        /// <summary>
        /// 解析フレーム操作用のツールバーのオブジェクト。
        /// </summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorSettingToolBar()
        {
            // Creates both color pickers with blue as the designer default; the real colors are
            // set in InitSettings.
            this.InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oFrameContAna">解析フレーム</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            this.moFrameContAna = oFrameContAna;
            this.moFrameContAnaToolBar = this.moFrameContAna.FrameContAnaToolBar;

            // Tooltips are loaded before the pickers take the frame's current colors.
            LoadResource();
            
            #region 初期化

            //解析結果フレーム背景色設定
            this.tlbFrameColor.Color = this.moFrameContAna.InfoBackColor;
            //解析グラフ背景色設定
            this.tlbGraphColor.Color = this.moFrameContAna.DataBackColor;

            #endregion

        }

        #endregion

        #region イベントハンドラ

        #region フレーム色

        /// <summary>
        /// フレーム色
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void tlbFrameColor_ChangeColorEvent(object sender, EventArgs e)
        {
            moTimsLog.Info("I0106100");
            //コマンド実行
            var oUICommand = new CommandChangeInfoBackColor(this.moFrameContAna, this.tlbFrameColor.Color);

            // The color is read from the picker when the event fires and sent as a command, not
            // set on the frame here.
            this.moFrameContAnaToolBar.SetFireCommandEvent(oUICommand);
        }

        #endregion

        #region グラフ色

        /// <summary>
        /// グラフ色
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void tlbGraphColor_ChangeColorEvent(object sender, EventArgs e)
        {

            moTimsLog.Info("I0106101");
            //コマンド実行
            var oUICommand = new CommandChangeDataBackColor(this.moFrameContAna, this.tlbGraphColor.Color);

            // Takes the same route as the frame color, but carries the graph area's color as a
            // CommandChangeDataBackColor.
            this.moFrameContAnaToolBar.SetFireCommandEvent(oUICommand);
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
            // Both hosted color commands are wired to this handler, which is what makes the cast
            // of sender hold.
            CommandSelect((C1Command)sender);
        }

        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// ツールバー
        /// </summary>
        public C1ToolBar C1ToolBar { get { return this.ctbColorSetting; } }

        #endregion

        #region リソース

        /// <summary>
        /// リソースを読み込みます。 
        /// </summary>
        public void LoadResource()
        {
            // Both entries in the holder are C1CommandControl items hosting the pickers. Their
            // UserData keys become tooltips, and a key that is not a string or is empty is
            // skipped.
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

    }
}
