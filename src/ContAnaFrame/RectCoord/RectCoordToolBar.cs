/*
 * Toolbar control for the rectangular-coordinate contour display. It toggles the rectangular grid,
 * its scale, the radial (polar-type) grid and its scale, and has a grid-settings dialog button.
 * InitSettings binds it to one RectGridCond, chosen by the frame's display mode, and must run
 * before any click. Each handler copies that condition, sets one flag from the clicked button's
 * Checked state, and fires a CommandChangeRectGridCond built from the frame, the live condition, a
 * copy of its current values and the edited copy. ToolBarEnable rebuilds button state from the
 * stored condition; the icon setters then follow each button's Checked state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord
{
    /// <summary>コンタ図ツールバーを表すコントロールです。</summary>
    public class RectCoordToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {
        #region 

        /// <summary>Log出力用のtimsLogオブジェクト</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>グリッド描画条件オブジェクトです。</summary>
        private RectGridCond moController;

        /// <summary>コンタ解析ツールバークラスのインスタンスです。</summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        /// <summary>
        /// Kept because every CommandChangeRectGridCond is built with the frame, and because
        /// InitSettings reads its display mode.
        /// </summary>
        private FrameContAna moFrameContAna;
        #endregion

        /// <summary>コンストラクターです。</summary>
        public RectCoordToolBar()
        {
            // Creates five commands; moController, moFrameContAna and moFrameContAnaToolBar stay
            // null until InitSettings, and the click handlers rely on all three.
            this.InitializeComponent();
        }

        /// <summary>コントロールを初期化します。</summary>
        /// <param name="oFrameContAna">現在のFrameContAnaコントロールを表すオブジェクト</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            moFrameContAna = oFrameContAna;
            // Every change from this toolbar is sent to this shared frame toolbar as a command.
            moFrameContAnaToolBar = moFrameContAna.FrameContAnaToolBar;

            // RectCoord edits the RectCoordController's grid condition; any other mode edits the
            // SubstantialDrawController's. The choice is made only here, and every handler works
            // on the reference stored now.
            if (moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord)
            {
                moController = moFrameContAna.FrameDisplayManager.RectCoordController.RectGridCond;
            }
            else
            {
                moController = moFrameContAna.FrameDisplayManager.SubstantialDrawController.RectGridCond;
            }

            // Tooltips and ToolBarEnable run before the four icon setters, which read the Checked
            // states ToolBarEnable has just written.
            this.LoadResource();
            this.ToolBarEnable();
            this.SetGridDisplayIcon();
            this.SetGridScaleDisplayIcon();
            this.SetRadialDisplayIcon();
            this.SetRadialScaleDisplayIcon();
        }


        /// <summary>ツールバーのインスタンス</summary>
        public C1.Win.C1Command.C1ToolBar C1ToolBar
        {
            get { return this.ctbRectCood; }
        }

        /// <summary>リソースを読み込む</summary>
        public void LoadResource()
        {
            // Commands whose UserData is not a non-empty string keep their existing tooltip.
            foreach (C1.Win.C1Command.C1Command oCommand in this.chdRectCoordToolBar.Commands)
            {
                string sResKey = oCommand.UserData as string;

                if (!string.IsNullOrEmpty(sResKey))
                {
                    oCommand.ToolTipText = ResManager.GetString(sResKey);
                }
            }
        }

        /// <summary>ツールバーを有効化する</summary>
        public void ToolBarEnable()
        {
            // The rectangular grid and scale buttons mirror their stored flags directly.
            this.cmdGridDisplayOnOff.Checked = moController.RectTypeGridCond.GridDisplayFlag;
            this.cmdGridScaleDisplayOnOff.Checked = moController.RectTypeGridCond.ScaleDisplayFlag;

            this.cmdRadialDisplayOnOff.Checked = moController.PolarTypeGridCond.GridDisplayFlag;
            // The radial scale button shows as checked only when both radial flags are true. For
            // example, grid false and scale true gives an unchecked button, while the stored
            // ScaleDisplayFlag stays true.
            this.cmdRadialScaleDisplayOnOff.Checked = moController.PolarTypeGridCond.ScaleDisplayFlag & moController.PolarTypeGridCond.GridDisplayFlag;
            // The radial scale button can be toggled only while the radial grid button is checked.
            this.cmdRadialScaleDisplayOnOff.Enabled = this.cmdRadialDisplayOnOff.Checked;

        }


        /// <summary>グリッドを描画するツールバーアイコンを設定する</summary>
        private void SetGridDisplayIcon()
        {
            // Each of the four icon setters picks the _Selected image when its button is checked
            // and the plain image otherwise.
            if (cmdGridDisplayOnOff.Checked)
            {
                cmdGridDisplayOnOff.Icon = Properties.Resources.RectangularGrid_Selected;
            }
            else
            {
                cmdGridDisplayOnOff.Icon = Properties.Resources.RectangularGrid;
            }
        }

        /// <summary>グリッド目盛を描画するツールバーアイコンを設定する</summary>
        private void SetGridScaleDisplayIcon()
        {
            if (cmdGridScaleDisplayOnOff.Checked)
            {
                cmdGridScaleDisplayOnOff.Icon = Properties.Resources.RectangularScale_Selected;
            }
            else
            {
                cmdGridScaleDisplayOnOff.Icon = Properties.Resources.RectangularScale;
            }
        }
        /// <summary>極座標グリッドを描画するツールバーアイコンを設定する</summary>
        private void SetRadialDisplayIcon()
        {
            if (cmdRadialDisplayOnOff.Checked)
            {
                cmdRadialDisplayOnOff.Icon = Properties.Resources.RadiativeGrid_Selected;
            }
            else
            {
                cmdRadialDisplayOnOff.Icon = Properties.Resources.RadiativeGrid;
            }
        }

        /// <summary>極座標グリッドの目盛を描画するツールバーアイコンを設定する</summary>
        private void SetRadialScaleDisplayIcon()
        {
            if (cmdRadialScaleDisplayOnOff.Checked)
            {
                cmdRadialScaleDisplayOnOff.Icon = Properties.Resources.RadiativeScale_Selected;
            }
            else
            {
                cmdRadialScaleDisplayOnOff.Icon = Properties.Resources.RadiativeScale;
            }
        }


        /// <summary>
        /// cmdGridDisplayOnOffがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdGridDisplayOnOff_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106200");

            // The edit goes into a clone. The live condition is only passed to the command,
            // together with a second clone, taken before firing, that holds its values as they
            // were.
            RectGridCond oRectGridCond = this.moController.Clone();			
            // The flag is taken from the button's Checked state, which CheckAutoToggle flips on
            // click, rather than by inverting the stored flag.
            oRectGridCond.RectTypeGridCond.GridDisplayFlag = ((C1.Win.C1Command.C1Command)sender).Checked; 
            CommandChangeRectGridCond oCommand = new CommandChangeRectGridCond(moFrameContAna, moController, moController.Clone(), oRectGridCond);
            // The command is handed to the frame toolbar instead of being applied here.
            moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            // Only this button's icon changes, since no other button depends on the rectangular
            // grid flag.
            this.SetGridDisplayIcon();
        }

        /// <summary>
        /// cmdGridScaleDisplayOnOffがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdGridScaleDisplayOnOff_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106201");

            RectGridCond oRectGridCond = this.moController.Clone();
            // Same pattern as the grid toggle, applied to the rectangular scale flag.
            oRectGridCond.RectTypeGridCond.ScaleDisplayFlag = ((C1.Win.C1Command.C1Command)sender).Checked;
            CommandChangeRectGridCond oCommand = new CommandChangeRectGridCond(moFrameContAna, moController, moController.Clone(), oRectGridCond);
            moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            this.SetGridScaleDisplayIcon();
        }
        /// <summary>
        /// cmdRadialDisplayOnOffがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRadialDisplayOnOff_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106202");

            RectGridCond oRectGridCond = this.moController.Clone();
            // Reads the field instead of sender; both are the radial grid button, the only command
            // wired to this handler.
            oRectGridCond.PolarTypeGridCond.GridDisplayFlag = this.cmdRadialDisplayOnOff.Checked;
            CommandChangeRectGridCond oCommand = new CommandChangeRectGridCond(moFrameContAna, moController, moController.Clone(), oRectGridCond);
            moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            // Re-syncs every button from the stored condition, so the radial scale button's
            // checked and enabled state follows the radial grid button.
            this.ToolBarEnable();
            
            this.SetRadialDisplayIcon();
            // The radial scale icon is refreshed too, because ToolBarEnable may have changed that
            // button's Checked state.
            this.SetRadialScaleDisplayIcon();
        }


        /// <summary>
        /// cmdRadialScaleDisplayOnOffがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRadialScaleDisplayOnOff_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106203");

            RectGridCond oRectGridCond = this.moController.Clone();
            // ToolBarEnable enables this button only while the radial grid button is checked, so
            // the flag is normally set while the radial grid is on.
            oRectGridCond.PolarTypeGridCond.ScaleDisplayFlag = ((C1.Win.C1Command.C1Command)sender).Checked;
            CommandChangeRectGridCond oCommand = new CommandChangeRectGridCond(moFrameContAna, moController, moController.Clone(), oRectGridCond);
            moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            // Only this button's icon is refreshed; no other button's state depends on the radial
            // scale flag.
            this.SetRadialScaleDisplayIcon();
        }


        /// <summary>
        /// cmdRectCoordGridCondがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRectCoordGridCond_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106204");

            // The dialog starts from a clone, so cancelling leaves both the live condition and
            // every button untouched.
            RectGridCond oRectGridCond = this.moController.Clone(); 
            using (FrmRectGridCond oFrmRectGridCond = new FrmRectGridCond())
            {
                oFrmRectGridCond.InitData(oRectGridCond);

                if (oFrmRectGridCond.ShowDialog() == DialogResult.OK)
                {                    
                    // GetData writes the dialog's values back into the same clone, which is then
                    // fired as the new condition.
                    oFrmRectGridCond.GetData(oRectGridCond);
                    CommandChangeRectGridCond oCommand = new CommandChangeRectGridCond(moFrameContAna, moController, moController.Clone(), oRectGridCond);
                    moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

                    // The dialog may change any of the four flags, so all button states and all
                    // four icons are rebuilt.
                    this.ToolBarEnable();
                    this.SetGridDisplayIcon();
                    this.SetGridScaleDisplayIcon();
                    this.SetRadialDisplayIcon();
                    this.SetRadialScaleDisplayIcon();
                }
            }
            
        }

        /// <summary>
        /// Shared Select handler for all five commands. The cast assumes the sender is a C1Command,
        /// and the selection itself is handled by the base CommandSelect.
        /// </summary>
        private void OnCommandSelect(object sender, EventArgs e)
        {
            this.CommandSelect((C1.Win.C1Command.C1Command)sender);
        }

        /// <summary>コンポーネントを解放</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose when one exists; the
            // base Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>コンポーネントの初期化処理</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RectCoordToolBar));
            this.ctbRectCood = new C1.Win.C1Command.C1ToolBar();
            this.chdRectCoordToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdGridDisplayOnOff = new C1.Win.C1Command.C1Command();
            this.cmdGridScaleDisplayOnOff = new C1.Win.C1Command.C1Command();
            this.cmdRadialDisplayOnOff = new C1.Win.C1Command.C1Command();
            this.cmdRadialScaleDisplayOnOff = new C1.Win.C1Command.C1Command();
            this.cmdRectCoordGridCond = new C1.Win.C1Command.C1Command();
            this.clkGridDisplayOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkGridScaleDisplayOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkRadialDisplayOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkRadialScaleDisplayOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkRectCoordGridCond = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.chdRectCoordToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbRectCood
            // 
            this.ctbRectCood.AccessibleName = "Tool Bar";
            this.ctbRectCood.CommandHolder = this.chdRectCoordToolBar;
            this.ctbRectCood.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkGridDisplayOnOff,
            this.clkGridScaleDisplayOnOff,
            this.clkRadialDisplayOnOff,
            this.clkRadialScaleDisplayOnOff,
            this.clkRectCoordGridCond});
            this.ctbRectCood.Location = new System.Drawing.Point(0, 0);
            this.ctbRectCood.Movable = false;
            this.ctbRectCood.Name = "ctbRectCood";
            this.ctbRectCood.Size = new System.Drawing.Size(120, 24);
            this.ctbRectCood.Text = "c1ToolBar1";
            this.ctbRectCood.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // chdRectCoordToolBar
            // 
            this.chdRectCoordToolBar.Commands.Add(this.cmdGridDisplayOnOff);
            this.chdRectCoordToolBar.Commands.Add(this.cmdGridScaleDisplayOnOff);
            this.chdRectCoordToolBar.Commands.Add(this.cmdRadialDisplayOnOff);
            this.chdRectCoordToolBar.Commands.Add(this.cmdRadialScaleDisplayOnOff);
            this.chdRectCoordToolBar.Commands.Add(this.cmdRectCoordGridCond);
            this.chdRectCoordToolBar.Owner = this;
            // 
            // cmdGridDisplayOnOff
            // 
            this.cmdGridDisplayOnOff.CheckAutoToggle = true;
            this.cmdGridDisplayOnOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdGridDisplayOnOff.Icon")));
            this.cmdGridDisplayOnOff.Name = "cmdGridDisplayOnOff";
            this.cmdGridDisplayOnOff.Text = "新規コマンド";
            this.cmdGridDisplayOnOff.UserData = "Res_RectTypeGrid";
            this.cmdGridDisplayOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdGridDisplayOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdGridDisplayOnOff_Click);
            // 
            // cmdGridScaleDisplayOnOff
            // 
            this.cmdGridScaleDisplayOnOff.CheckAutoToggle = true;
            this.cmdGridScaleDisplayOnOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdGridScaleDisplayOnOff.Icon")));
            this.cmdGridScaleDisplayOnOff.Name = "cmdGridScaleDisplayOnOff";
            this.cmdGridScaleDisplayOnOff.UserData = "Res_RectTypeScale";
            this.cmdGridScaleDisplayOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdGridScaleDisplayOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdGridScaleDisplayOnOff_Click);
            // 
            // cmdRadialDisplayOnOff
            // 
            this.cmdRadialDisplayOnOff.CheckAutoToggle = true;
            this.cmdRadialDisplayOnOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRadialDisplayOnOff.Icon")));
            this.cmdRadialDisplayOnOff.Name = "cmdRadialDisplayOnOff";
            this.cmdRadialDisplayOnOff.Text = "新規コマンド";
            this.cmdRadialDisplayOnOff.UserData = "Res_PolarTypeGrid";
            this.cmdRadialDisplayOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRadialDisplayOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRadialDisplayOnOff_Click);
            // 
            // cmdRadialScaleDisplayOnOff
            // 
            this.cmdRadialScaleDisplayOnOff.CheckAutoToggle = true;
            this.cmdRadialScaleDisplayOnOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRadialScaleDisplayOnOff.Icon")));
            this.cmdRadialScaleDisplayOnOff.Name = "cmdRadialScaleDisplayOnOff";
            this.cmdRadialScaleDisplayOnOff.Text = "新規コマンド";
            this.cmdRadialScaleDisplayOnOff.UserData = "Res_PolarTypeScale";
            this.cmdRadialScaleDisplayOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRadialScaleDisplayOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRadialScaleDisplayOnOff_Click);
            // 
            // cmdRectCoordGridCond
            // 
            this.cmdRectCoordGridCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRectCoordGridCond.Icon")));
            this.cmdRectCoordGridCond.Name = "cmdRectCoordGridCond";
            this.cmdRectCoordGridCond.Text = "新規コマンド";
            this.cmdRectCoordGridCond.UserData = "Res_GridSettings";
            this.cmdRectCoordGridCond.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRectCoordGridCond.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRectCoordGridCond_Click);
            // 
            // clkGridDisplayOnOff
            // 
            this.clkGridDisplayOnOff.Command = this.cmdGridDisplayOnOff;
            // 
            // clkGridScaleDisplayOnOff
            // 
            this.clkGridScaleDisplayOnOff.Command = this.cmdGridScaleDisplayOnOff;
            this.clkGridScaleDisplayOnOff.SortOrder = 1;
            // 
            // clkRadialDisplayOnOff
            // 
            this.clkRadialDisplayOnOff.Command = this.cmdRadialDisplayOnOff;
            this.clkRadialDisplayOnOff.SortOrder = 2;
            // 
            // clkRadialScaleDisplayOnOff
            // 
            this.clkRadialScaleDisplayOnOff.Command = this.cmdRadialScaleDisplayOnOff;
            this.clkRadialScaleDisplayOnOff.SortOrder = 3;
            // 
            // clkRectCoordGridCond
            // 
            this.clkRectCoordGridCond.Command = this.cmdRectCoordGridCond;
            this.clkRectCoordGridCond.SortOrder = 4;
            // 
            // RectCoordToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbRectCood);
            this.Name = "RectCoordToolBar";
            this.Size = new System.Drawing.Size(600, 24);
            ((System.ComponentModel.ISupportInitialize)(this.chdRectCoordToolBar)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary> 必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components;

        /// <summary> C1ToolBarです。 </summary>
        private C1.Win.C1Command.C1ToolBar ctbRectCood;

        /// <summary>C1CommandHolderです。 </summary>
        private C1.Win.C1Command.C1CommandHolder chdRectCoordToolBar;

        /// <summary>グリッドの表示ON,OFFコマンドです</summary>
        private C1.Win.C1Command.C1Command cmdGridDisplayOnOff;

        /// <summary>グリッド目盛り表示ON,OFFコマンドです</summary>
        private C1.Win.C1Command.C1Command cmdGridScaleDisplayOnOff;

        /// <summary>極座標グリッドの表示ON,OFFコマンドです</summary>
        private C1.Win.C1Command.C1Command cmdRadialDisplayOnOff;

        /// <summary>極座標グリッド目盛り表示ON,OFFコマンドです</summary>
        private C1.Win.C1Command.C1Command cmdRadialScaleDisplayOnOff;

        /// <summary>グリッド有無の切り替えリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkGridDisplayOnOff;

        /// <summary>グリッド目盛り有無の切り替えリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkGridScaleDisplayOnOff;

        /// <summary>極座標グリッド有無の切り替えリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkRadialDisplayOnOff;

        /// <summary>極座標グリッド目盛り有無の切り替えリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkRadialScaleDisplayOnOff;
        /// <summary>直交座標グリッド変更コマンド</summary>
        private C1.Win.C1Command.C1Command cmdRectCoordGridCond;
        /// <summary>直交座標グリッドのリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkRectCoordGridCond;


    }
}
