/*
 * Shows four polarity buttons for the polar-coordinate display, with exactly one checked, and
 * keeps their checked state and icons in step with the polarity. InitSettings must be called once
 * after construction. It takes the polarity controller and the frame toolbar from the given frame,
 * fills in the tooltips and draws the current selection. A click logs an info code, wraps the
 * chosen polarity in a CommandChangePolarity and passes it to the frame toolbar's
 * SetFireCommandEvent instead of changing the controller directly, then redraws the buttons.
 * Selecting any command is passed on to the base CommandSelect.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.Polarity;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord
{
    /// <summary>
    /// 極座標系・極性ツールバークラス
    /// </summary>
    public partial class PolarCoordPolarityToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {

        #region ロガー

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region フィールド

        /// <summary>
        /// 極座標系・極性コントローラー
        /// </summary>
        private PolarCoordController moController;

        /// <summary>
        /// フレーム解析・ツールバー
        /// </summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        #endregion

        #region プロパティ

        /// <summary>
        /// ツールバー
        /// </summary>
        public C1ToolBar C1ToolBar { get { return ctbPolarCoordPolarity; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PolarCoordPolarityToolBar()
        {
            // Builds the toolbar, the command holder, the four commands and their links. The
            // controller and frame toolbar stay null until InitSettings runs.
            this.InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oFrameContAna">フレーム解析オブジェクト</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            // Both references are kept for the control's lifetime: click handlers send commands
            // through this toolbar, and the button state reads polarity from the controller.
            this.moFrameContAnaToolBar = oFrameContAna.FrameContAnaToolBar;
            this.moController = oFrameContAna.FrameDisplayManager.PolarCoordController;

            // Tooltips come first, then the checked state and the icons, both taken from the
            // controller's current Polarity, so the toolbar opens showing the active setting.
            this.LoadResource();
            this.ToolBarEnable();
            this.SetAxisPolarityIcon();
        }

        /// <summary>
        /// リソースを読み込みます。 
        /// </summary>
        public void LoadResource()
        {
            // Walks every command in the holder; each one's UserData holds a resource key, and the
            // looked-up string becomes its tooltip. Because the method is public, it can be called
            // again to refresh the text.
            foreach (C1Command oCommand in this.chdPolarCoordToolBar.Commands)
            {
                //ツールチップ文字列
                string sToolTipText = oCommand.UserData as string;
                // A command whose UserData is not a string or is empty keeps its existing tooltip.
                if (!String.IsNullOrEmpty(sToolTipText))
                {
                    oCommand.ToolTipText = ResManager.GetString(sToolTipText);
                }


            }
        }

        /// <summary>
        /// 現在の極性に合わせてボタンのチェックを設定
        /// </summary>
        private void ToolBarEnable()
        {
            // Initialization uses the controller's value here, while clicks pass the requested
            // value straight to SetPolarityButtons.
            this.SetPolarityButtons(this.moController.Polarity);
        }

        /// <summary>
        /// 極性コマンドのボタンのチェックを修正します。
        /// </summary>
        /// <param name="ePolarity">現在選択されている極性</param>
        private void SetPolarityButtons(PolarCoordController.E_Polarity ePolarity)
        {
            // All four are cleared first so that only one can end up checked; a polarity matching
            // none of the cases leaves every button unchecked.
            this.cmdRPlusAPlus.Checked = false;
            this.cmdRPlusAMinus.Checked = false;
            this.cmdRMinusAPlus.Checked = false;
            this.cmdRMinusAMinus.Checked = false;

            switch (ePolarity)
            {
                case PolarCoordController.E_Polarity.RPlusAPlus:
                    this.cmdRPlusAPlus.Checked = true;
                    break;

                case PolarCoordController.E_Polarity.RPlusAMinus:
                    this.cmdRPlusAMinus.Checked = true;
                    break;

                case PolarCoordController.E_Polarity.RMinusAPlus:
                    this.cmdRMinusAPlus.Checked = true;
                    break;

                case PolarCoordController.E_Polarity.RMinusAMinus:
                    this.cmdRMinusAMinus.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 軸極性に合わせてアイコンを変更します。
        /// </summary>
        private void SetAxisPolarityIcon()
        {

            // Each case gives the selected button its _Selected icon and resets the other three to
            // plain icons, replacing the icons loaded from the designer resources. For example,
            // RMinusAPlus puts AxisPolarityVMinusHPlus_Selected on cmdRMinusAPlus and plain icons
            // on the rest. A value outside the four cases leaves all icons unchanged.
            switch (this.moController.Polarity)
            {
                case PolarCoordController.E_Polarity.RPlusAPlus:
                    this.cmdRPlusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHPlus_Selected;
                    this.cmdRPlusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHMinus;
                    this.cmdRMinusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHPlus;
                    this.cmdRMinusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHMinus;
                    break;

                case PolarCoordController.E_Polarity.RPlusAMinus:
                    this.cmdRPlusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHPlus;
                    this.cmdRPlusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHMinus_Selected;
                    this.cmdRMinusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHPlus;
                    this.cmdRMinusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHMinus;
                    break;

                case PolarCoordController.E_Polarity.RMinusAPlus:
                    this.cmdRPlusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHPlus;
                    this.cmdRPlusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHMinus;
                    this.cmdRMinusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHPlus_Selected;
                    this.cmdRMinusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHMinus;
                    break;

                case PolarCoordController.E_Polarity.RMinusAMinus:
                    this.cmdRPlusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHPlus;
                    this.cmdRPlusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVPlusHMinus;
                    this.cmdRMinusAPlus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHPlus;
                    this.cmdRMinusAMinus.Icon = Brasanor.Selrazo.Tims.ContAna.Properties.Resources.AxisPolarityVMinusHMinus_Selected;
                    break;
            }

        }

        /// <summary>
        /// 極性変更コマンドを実行し、ボタンのチェックを修正します
        /// </summary>
        /// <param name="ePolarity">現在選択されている極性</param>
        private void ExecutePolarityCommand(PolarCoordController.E_Polarity ePolarity)
        {
            // The change is packaged as a command object and fired through the frame toolbar, so
            // it takes the same route as other toolbar actions instead of being written to the
            // controller here.
            CommandChangePolarity oUICommand = new CommandChangePolarity(this.moController, ePolarity);
            this.moFrameContAnaToolBar.SetFireCommandEvent(oUICommand);

            // The checks follow the requested polarity, while SetAxisPolarityIcon reads the
            // controller's Polarity at this moment, so the icons show whatever the fired command
            // has applied by then.
            this.SetPolarityButtons(ePolarity);
            this.SetAxisPolarityIcon();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// R+A+ クリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmdRPlusAPlus_Click(object sender, ClickEventArgs e)
        {
            // Each of the four click handlers logs its own info code and then fires its matching
            // polarity; they differ only in that code and the enum value.
            moTimsLog.Info("I0106150");
            this.ExecutePolarityCommand(PolarCoordController.E_Polarity.RPlusAPlus);
        }

        /// <summary>
        /// R+A- クリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmdRPlusAMinus_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106151");
            this.ExecutePolarityCommand(PolarCoordController.E_Polarity.RPlusAMinus);
        }

        /// <summary>
        /// R-A+ クリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmdRMinusAPlus_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106152");
            this.ExecutePolarityCommand(PolarCoordController.E_Polarity.RMinusAPlus);
        }

        /// <summary>
        /// R-A- クリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmdRMinusAMinus_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106153");
            this.ExecutePolarityCommand(PolarCoordController.E_Polarity.RMinusAMinus);
        }

        /// <summary>
        /// コマンド選択
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            // All four commands are wired to this handler in the designer, which is what makes the
            // cast of sender to C1Command hold.
            CommandSelect((C1Command)sender);
        }

        #endregion
        
    }
}
