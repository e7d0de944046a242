/*
 * A small toolbar with a single toggle command that switches drawing-center mode between None and
 * On. InitSettings links it to its frame and loads tooltips from resource keys stored in each
 * command's UserData. A click first brings a hidden frame forward, then flips the mode, the
 * command's checked state and its icon. Every change of mode raises DrawingCenterModeChanged.
 * ClearDrawingCenter lets other code reset the mode to None.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log; 
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using C1.Win.C1Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter
{
    //--------------------------------------------------------------------------------
    /// <summary>
    ///  [C]描画中心モードＳＴ
    /// </summary>
    //--------------------------------------------------------------------------------
    [ToolboxItem(false)]
    public partial class DrawingCenterToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {
        //========================================
        // 定数
        //========================================
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //========================================
        // フィールド変数
        //========================================
        // 親システム
        private FrameContAna moFrameContAna;
        /// <summary>
        /// This is assigned only in InitSettings, so the FrameContAnaToolBar property returns null
        /// before that call.
        /// </summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        //保持コマンドの表示モード
        private E_DrawingCenterMode meDrawingCenterMode;

        //描画中心モード変更時のイベント
        public event System.EventHandler DrawingCenterModeChanged;

        //========================================
        // プロパティ
        //========================================
        #region ControlにアクセスするプロパティFrameContAnaToolBar
        public FrameContAnaToolBar FrameContAnaToolBar
        {
            get { return moFrameContAnaToolBar; }
        }
        #endregion
        #region 描画中心モード
        public E_DrawingCenterMode DrawingCenterMode
        {
            get { return meDrawingCenterMode; }
            // The setter raises the event on every assignment, even when the value does not
            // change.
            set { meDrawingCenterMode = value; OnDrawingCenterModeChanged(); }
        }
        #endregion


        //========================================
        // 通常メソッド
        //========================================
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DrawingCenterToolBar()
        {
            InitializeComponent();

            //初期状態では表示中心モードに設定しない
            meDrawingCenterMode = E_DrawingCenterMode.None;
        }
        #endregion
        #region FrameContAnaから呼びだされる初期化メソッド
        /// <summary>
        /// Must run before any click, because the click handler uses moFrameContAna.
        /// </summary>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            moFrameContAna = oFrameContAna;
            moFrameContAnaToolBar = moFrameContAna.FrameContAnaToolBar;
            LoadResource();
        }
        #endregion
        #region 所有するコントロール　：　描画中心ツールバー
        public C1ToolBar C1ToolBar
        {
            get { return ctbDrawingCenterTool; }
        }
        #endregion
        #region ToolTipテキストの読み込み
        public void LoadResource()
        {
            string sToolTipText;
            // すべてのコマンドのリソースを読み込む
            foreach (C1.Win.C1Command.C1Command oCommand in chdFrameContAnaToolBar.Commands)
            {
                // Only commands whose UserData holds a non-empty string get a tooltip. For
                // cmdDrawingCenter, the designer sets that string to "Res_DrawingCenter".
                sToolTipText = oCommand.UserData as string;
                if (!string.IsNullOrEmpty(sToolTipText))
                {
                    oCommand.ToolTipText = ResManager.GetString(sToolTipText);
                }
            }
        }
        #endregion
        #region 描画中心モードにあわせてアイコンを変更する
        private void SetDrawingCenterModeIcon()
        {
            // Any mode other than None shows the selected icon.
            if (DrawingCenterMode == E_DrawingCenterMode.None)
            {
                cmdDrawingCenter.Icon = Properties.Resources.DisplayCenter;
            }
            else
            {
                cmdDrawingCenter.Icon = Properties.Resources.DisplayCenter_Selected;
            }
        }
        #endregion
        /// <summary>
        /// This writes the field directly and raises the event itself, so handlers are notified
        /// even when the mode was already None.
        /// </summary>
        public void ClearDrawingCenter()
        {
            cmdDrawingCenter.Checked = false;
            meDrawingCenterMode = E_DrawingCenterMode.None;
            OnDrawingCenterModeChanged();
            SetDrawingCenterModeIcon();

        }
        #region 描画中心モード　：　設定されたときの処理
        public void OnDrawingCenterModeChanged()
        {
            if (DrawingCenterModeChanged != null)
            {
                // Handlers receive this toolbar as sender and null event data.
                DrawingCenterModeChanged(this,null);
            }
        }
        #endregion
        #region 描画中心モードボタン　Click
        private void cmdDrawingCenter_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            //操作ログ
            moTimsLog.Info("I0106014");

            // 表示中のフレームを自分に切り替える処理
            if (!moFrameContAna.FrameControl().Visible)
            {
                // A hidden frame is activated first, so the mode change applies to the frame that
                // is shown.
                moFrameContAna.Document.DocumentControl.ActiveDblClickFrame(moFrameContAna);
            }

            // 描画中心モードを切り替え
            if (meDrawingCenterMode == E_DrawingCenterMode.None)
            {
                // Checked is set before the property, so handlers called from the setter already
                // see the new checked state.
                cmdDrawingCenter.Checked = true;
                DrawingCenterMode = E_DrawingCenterMode.On;
            }
            else
            {
                cmdDrawingCenter.Checked = false;
                DrawingCenterMode = E_DrawingCenterMode.None;
            }

            // The icon changes only after the event handlers have run.
            SetDrawingCenterModeIcon();
        }
        #endregion
        #region コマンド選択時
        void OnCommandSelect(object sender, System.EventArgs e)
        {
            // A sender that is not a C1Command throws InvalidCastException here.
            CommandSelect((C1.Win.C1Command.C1Command)sender);
        }
        #endregion
    }
}
