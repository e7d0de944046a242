/*
 * Toolbar control for the polar-coordinate contour display. It has buttons that toggle grid
 * drawing and grid-scale drawing, and one that opens a grid-settings dialog. InitSettings must run
 * first: it captures the frame's shared toolbar and the polar controller, fills tooltips, and
 * syncs each button's Checked state and icon from the controller's polar grid condition. Click
 * handlers never modify the condition directly; each edits a clone of the controller's
 * PolarGridCond and hands a CommandChangePolarGridCond to the frame toolbar's SetFireCommandEvent.
 * Icons are always derived from each button's Checked state, so they are refreshed after that
 * state changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord
{
    /// <summary>コンタ図ツールバーを表すコントロールです。</summary>
    public class PolarCoordToolBar : SmartToolBarControl, IDisplayControllerToolBar, IMLangComponent
    {
        #region メンバｰ変数

        /// <summary>Log出力用のtimsLogオブジェクト</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>極座標グリッド描画条件オブジェクトです。</summary>
        private PolarCoordController moController;

        /// <summary>コンタ解析ツールバークラスのインスタンスです。</summary>
        private FrameContAnaToolBar moFrameContAnaToolBar;

        #endregion

        /// <summary>コンストラクターです。</summary>
        public PolarCoordToolBar()
        {
            // Builds the C1 toolbar, its command holder and three commands; moController and
            // moFrameContAnaToolBar stay null until InitSettings runs, and every click handler
            // dereferences them.
            this.InitializeComponent();
        }

        /// <summary>コントロールを初期化します。</summary>
        /// <param name="oFrameContAna">現在のFrameContAnaコントロールを表すオブジェクト</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            // Both references are kept for the control's lifetime: every click handler reads the
            // condition from this controller and sends its change through this toolbar.
            moFrameContAnaToolBar = oFrameContAna.FrameContAnaToolBar;
            moController = oFrameContAna.FrameDisplayManager.PolarCoordController;
            this.LoadResource();
            // ToolBarEnable must come before the icon setters, because they choose icons from the
            // Checked states it writes.
            this.ToolBarEnable();
            this.SetGridDisplayIcon();
            this.SetGridScaleDisplayIcon();
        }


        /// <summary>ツールバーのインスタンス</summary>
        public C1.Win.C1Command.C1ToolBar C1ToolBar
        {
            get { return this.ctbPolarCoord; }
        }

        /// <summary>リソースを読み込む</summary>
        public void LoadResource()
        {
            // Each command carries its resource key in UserData, for example "Res_GridSettings"; a
            // command whose UserData is not a non-empty string keeps its current tooltip.
            foreach (C1.Win.C1Command.C1Command oCommand in this.chdPolarCoordToolBar.Commands)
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
            // Copies the stored flags onto the buttons without firing any command; it runs at
            // start-up and again after the settings dialog closes with OK.
            this.cmdGridDisplayOnOff.Checked = moController.PolarGridCond.PolarTypeGridCond.GridDisplayFlag;
            this.cmdGridScaleDisplayOnOff.Checked = moController.PolarGridCond.PolarTypeGridCond.ScaleDisplayFlag;
        }


        /// <summary>グリッドを描画するツールバーアイコンを設定する</summary>
        private void SetGridDisplayIcon()
        {
            // A checked button gets the _Selected variant of the image, an unchecked one the plain
            // image.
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


        /// <summary>
        /// cmdGridDisplayOnOffがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdGridDisplayOnOff_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106205");

            // Editing a clone leaves the controller's condition as it was; only the command object
            // carries the changed value.
            PolarGridCond oPolarGridCond = this.moController.PolarGridCond.Clone();
            // The new value is the inverse of the stored flag, not the button's state; for
            // example, a stored true becomes false.
            oPolarGridCond.PolarTypeGridCond.GridDisplayFlag = !oPolarGridCond.PolarTypeGridCond.GridDisplayFlag;
            CommandChangePolarGridCond oCommand = new CommandChangePolarGridCond(moController, oPolarGridCond);
            this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            // Only this button's icon is refreshed, from its Checked state, which CheckAutoToggle
            // flips on each click.
            this.SetGridDisplayIcon();
        }


        /// <summary>
        /// cmdPolarCoordGridCondがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdPolarCoordGridCond_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106207");

            // The dialog is filled from this clone and, on OK, writes the user's edits back into
            // the same clone.
            PolarGridCond oPolarGridCond = this.moController.PolarGridCond.Clone();
            using (FrmPolarGridCond oFrmPolarGridCond = new FrmPolarGridCond())
            {
                oFrmPolarGridCond.InitData(oPolarGridCond);

                // Any result other than OK discards the clone, so nothing is fired and the buttons
                // keep their state.
                if (oFrmPolarGridCond.ShowDialog() == DialogResult.OK)
                {
                    oFrmPolarGridCond.GetData(oPolarGridCond);
                    CommandChangePolarGridCond oCommand = new CommandChangePolarGridCond(this.moController, oPolarGridCond);
                    this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

                    // The dialog can change either flag, so both buttons' Checked states and both
                    // icons are re-read rather than just one.
                    this.ToolBarEnable();
                    this.SetGridDisplayIcon();
                    this.SetGridScaleDisplayIcon();
                }
            }
            
        }

        /// <summary>
        /// cmdGridScaleDisplayOnOffがクリックされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdGridScaleDisplayOnOff_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106206");

            PolarGridCond oPolarGridCond = this.moController.PolarGridCond.Clone();
            // Same pattern as the grid toggle: the stored scale flag is inverted on the clone
            // before firing.
            oPolarGridCond.PolarTypeGridCond.ScaleDisplayFlag = !oPolarGridCond.PolarTypeGridCond.ScaleDisplayFlag;
            CommandChangePolarGridCond oCommand = new CommandChangePolarGridCond(moController, oPolarGridCond);
            this.moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            this.SetGridScaleDisplayIcon();
        }



        /// <summary>
        /// Shared Select handler for all three commands. The cast assumes the sender is a
        /// C1Command, and the selection itself is handled by the base toolbar's CommandSelect.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolarCoordToolBar));
            this.ctbPolarCoord = new C1.Win.C1Command.C1ToolBar();
            this.chdPolarCoordToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdGridDisplayOnOff = new C1.Win.C1Command.C1Command();
            this.cmdGridScaleDisplayOnOff = new C1.Win.C1Command.C1Command();
            this.cmdPolarCoordGridCond = new C1.Win.C1Command.C1Command();
            this.clkGridDisplayOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkGridScaleDisplayOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkPolarCoordGridCond = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.chdPolarCoordToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbPolarCoord
            // 
            this.ctbPolarCoord.AccessibleName = "Tool Bar";
            this.ctbPolarCoord.CommandHolder = this.chdPolarCoordToolBar;
            this.ctbPolarCoord.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkGridDisplayOnOff,
            this.clkGridScaleDisplayOnOff,
            this.clkPolarCoordGridCond});
            this.ctbPolarCoord.Location = new System.Drawing.Point(0, 0);
            this.ctbPolarCoord.Movable = false;
            this.ctbPolarCoord.Name = "ctbPolarCoord";
            this.ctbPolarCoord.Size = new System.Drawing.Size(72, 24);
            this.ctbPolarCoord.Text = "c1ToolBar1";
            this.ctbPolarCoord.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // chdPolarCoordToolBar
            // 
            this.chdPolarCoordToolBar.Commands.Add(this.cmdGridDisplayOnOff);
            this.chdPolarCoordToolBar.Commands.Add(this.cmdGridScaleDisplayOnOff);
            this.chdPolarCoordToolBar.Commands.Add(this.cmdPolarCoordGridCond);
            this.chdPolarCoordToolBar.Owner = this;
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
            this.cmdGridScaleDisplayOnOff.Text = "新規コマンド";
            this.cmdGridScaleDisplayOnOff.UserData = "Res_RectTypeScale";
            this.cmdGridScaleDisplayOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdGridScaleDisplayOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdGridScaleDisplayOnOff_Click);
            // 
            // cmdPolarCoordGridCond
            // 
            this.cmdPolarCoordGridCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdPolarCoordGridCond.Icon")));
            this.cmdPolarCoordGridCond.Name = "cmdPolarCoordGridCond";
            this.cmdPolarCoordGridCond.UserData = "Res_GridSettings";
            this.cmdPolarCoordGridCond.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdPolarCoordGridCond.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdPolarCoordGridCond_Click);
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
            // clkPolarCoordGridCond
            // 
            this.clkPolarCoordGridCond.Command = this.cmdPolarCoordGridCond;
            this.clkPolarCoordGridCond.SortOrder = 2;
            this.clkPolarCoordGridCond.Text = "新規コマンド";
            // 
            // PolarCoordToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbPolarCoord);
            this.Name = "PolarCoordToolBar";
            this.Size = new System.Drawing.Size(600, 24);
            ((System.ComponentModel.ISupportInitialize)(this.chdPolarCoordToolBar)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary> 必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components;

        /// <summary> C1ToolBarです。 </summary>
        private C1.Win.C1Command.C1ToolBar ctbPolarCoord;

        /// <summary>C1CommandHolderです。 </summary>
        private C1.Win.C1Command.C1CommandHolder chdPolarCoordToolBar;

        /// <summary>グリッド描画条件変更コマンドのリンクです。</summary>
        private C1.Win.C1Command.C1CommandLink clkPolarCoordGridCond;

        /// <summary>グリッドの表示ON,OFFコマンドです</summary>
        private C1.Win.C1Command.C1Command cmdGridDisplayOnOff;

        /// <summary>グリッド目盛り表示ON,OFFコマンドです</summary>
        private C1.Win.C1Command.C1Command cmdGridScaleDisplayOnOff;


        /// <summary>グリッド有無の切り替えリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkGridDisplayOnOff;

        /// <summary>グリッド目盛り有無の切り替えリンク</summary>
        private C1.Win.C1Command.C1CommandLink clkGridScaleDisplayOnOff;
        /// <summary>極座標グリッド変更コマンド</summary>
        private C1.Win.C1Command.C1Command cmdPolarCoordGridCond;

    }
}
