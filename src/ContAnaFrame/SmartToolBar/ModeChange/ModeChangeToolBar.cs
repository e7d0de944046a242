/*
 * Provides a three-button toolbar that switches the contour analysis frame between rectangular,
 * polar and collation display modes. InitSettings must run after construction and before any
 * click, because the click handlers use the frame and frame toolbar it caches. A click does not
 * change this toolbar's check marks or icons itself. It builds a CommandChangeDisplayMode for the
 * chosen mode and hands it to the frame toolbar's SetFireCommandEvent. ToolBarEnable and
 * SetModeIcon run only from InitSettings, and both take the current mode from the frame.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.Properties;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange
{
    /// <summary>
    /// 表示モード変更ツールバーコントロールクラス
    /// </summary>
    public partial class ModeChangeToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {
        #region - Fields - 
        /// <summary>輪郭解析フレーム</summary>
        private FrameContAna moFrameContAna;
        /// <summary>輪郭解析ツールバー</summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        /// <summary>ログ</summary>
        readonly private static TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region - Constructor -
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModeChangeToolBar()
        {
            // The designer code gives each command a resource key in UserData and attaches the
            // Select and Click handlers used below.
            InitializeComponent();
        }
        #endregion

        #region - Initialization -
        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="oFrameContAna">輪郭解析フレーム</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            //モードをセットし、ツールにリソースを読み込む
            moFrameContAna = oFrameContAna;
            // This reference is cached once, and every click handler calls SetFireCommandEvent on
            // it, so it must be set before the buttons are usable.
            moFrameContAnaToolBar = moFrameContAna.FrameContAnaToolBar;
            // Tooltips are loaded before the check and icon state is applied.
            LoadResource();

            //ツールのチェック状態と有効状態
            ToolBarEnable(moFrameContAna.DisplayMode);

            //モードアイコンのセット
            SetModeIcon();
        }
        #endregion

        #region - IDisplayControllerToolBar メンバ -
        /// <summary>
        /// 表示コントローラーツールバーを取得します。
        /// </summary>
        public C1.Win.C1Command.C1ToolBar C1ToolBar
        {
            get { return ctbDisplayMode; }
        }
        #endregion

        #region - 外部公開メソッド -
        /// <summary>
        /// リソースファイルにファイル化してある文字列を各コマンドキャプションにロード
        /// </summary>
        public void LoadResource()
        {
            string sResStr;
            // Each command's UserData holds a resource key, for example "Res_PolarCoordDisp" on
            // the polar button, which ResManager turns into the tooltip text; a command whose
            // UserData is null, empty or not a string keeps its current tooltip.
            foreach (C1.Win.C1Command.C1Command oCommand in chdFrameContAnaToolBar.Commands)
            {
                sResStr = oCommand.UserData as string;
                if (!string.IsNullOrEmpty(sResStr))
                {
                    oCommand.ToolTipText = ResManager.GetString(sResStr);
                }
            }
        }
        #endregion

        #region - 内部メソッド -
        /// <summary>
        /// コントロールのEnabledをOption状態から設定する
        /// </summary>
        /// <param name="eDisplayMode">表示モード</param>
        private void ToolBarEnable(E_ContAnaCoordinateMode eDisplayMode)
        {
            // All three are cleared first so that at most one stays checked, and a mode outside
            // the three cases leaves none checked. After the switch, the collation button's
            // Enabled flag is set from the contour option alone, so in collation mode with the
            // option off it is checked but disabled.
            cmdRectDispMode.Checked = false;
            cmdPolarDispMode.Checked = false;
            cmdCollationDispMode.Checked = false;

            switch (eDisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    cmdRectDispMode.Checked = true;
                    break;

                case E_ContAnaCoordinateMode.PolarCoord:
                    cmdPolarDispMode.Checked = true;
                    break;

                case E_ContAnaCoordinateMode.Collation:
                    cmdCollationDispMode.Checked = true;
                    break;
            }

            //照合表示ツール
            cmdCollationDispMode.Enabled = OptionManager.IsContour(E_Option_ContAna.ContAna_DP1);
        }

        /// <summary>
        /// アイコンセット
        /// </summary>
        private void SetModeIcon()
        {
            // Each case shows the _Selected icon for the active mode and the plain icons for the
            // other two, replacing the icons loaded from the designer resources; a mode outside
            // the three cases leaves the icons unchanged.
            switch (moFrameContAna.DisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    cmdRectDispMode.Icon =   Resources.RectangularCoordinate_Selected;  // 直交座標表示
                    cmdPolarDispMode.Icon =  Resources.PolarCoordinate;                 // 極座標表示
                    cmdCollationDispMode.Icon = Resources.NominalCollation;             // 公差表示
                    break;
                case E_ContAnaCoordinateMode.PolarCoord:
                    cmdRectDispMode.Icon =   Resources.RectangularCoordinate;           // 直交座標表示
                    cmdPolarDispMode.Icon =  Resources.PolarCoordinate_Selected;        // 極座標表示
                    cmdCollationDispMode.Icon = Resources.NominalCollation;             // 公差表示
                    break;
                case E_ContAnaCoordinateMode.Collation:
                    cmdRectDispMode.Icon =   Resources.RectangularCoordinate;           // 直交座標表示
                    cmdPolarDispMode.Icon =  Resources.PolarCoordinate;                 // 極座標表示
                    cmdCollationDispMode.Icon = Resources.NominalCollation_Selected;    // 公差表示
                    break;
            }
        }
        #endregion

        #region - イベントハンドラ -
        /// <summary>
        /// 輪郭解析フレーム　直交座標表示
        /// </summary>
        private void cmdRectDispMode_Click(object sender, ClickEventArgs e)
        {
            // The log message id identifies the rectangular-mode request before the command object
            // is built.
            moTimsLog.Info("I0106050");

            // モード変更コマンドオブジェクト
            CommandChangeDisplayMode oCommand = new CommandChangeDisplayMode(this.moFrameContAna, E_ContAnaCoordinateMode.RectCoord);

            // コマンドイベント通知
            this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);
        }

        /// <summary>
        /// 輪郭解析フレーム　極座標表示
        /// </summary>
        private void cmdPolarDispMode_Click(object sender, ClickEventArgs e)
        {
            // The polar click follows the same pattern as the rectangular one, with its own log id
            // and PolarCoord.
            moTimsLog.Info("I0106051");

            // モード変更コマンドオブジェクト
            CommandChangeDisplayMode oCommand = new CommandChangeDisplayMode(this.moFrameContAna, E_ContAnaCoordinateMode.PolarCoord);

            // コマンドイベント通知
            this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);
        }

        /// <summary>
        /// 輪郭解析フレーム　照合表示
        /// </summary>
        private void cmdCollationDispMode_Click(object sender, ClickEventArgs e)
        {
            // The collation click follows the same pattern, passing Collation as the target mode.
            moTimsLog.Info("I0106052");

            // モード変更コマンドオブジェクト
            CommandChangeDisplayMode oCommand = new CommandChangeDisplayMode(this.moFrameContAna, E_ContAnaCoordinateMode.Collation);

            // コマンドイベント通知
            this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);
        }

        /// <summary>
        /// コマンド選択イベントハンドラ
        /// </summary>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            // The cast holds because the designer attaches this handler only to the Select events
            // of the three C1Command objects.
            base.CommandSelect((C1.Win.C1Command.C1Command)sender);
        }
        #endregion
    }
}
