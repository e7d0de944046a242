/*
 * Hosts a small line-drawing toolbar with three commands: grid display on/off, scale display
 * on/off, and a grid settings dialog. InitSettings must run before any command is clicked, because
 * it binds the controller and the frame toolbar that every handler uses and then syncs the button
 * states and icons from the controller's LineGridCond. Each toggle flips one flag on the object
 * returned by Clone, mirrors it in the button's Checked state, and sends it as a
 * CommandChangeLineGridCond through the frame toolbar's SetFireCommandEvent. The settings dialog
 * follows the same path and then re-reads the flags from the controller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Command;

using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid;
using Brasanor.Selrazo.Tims.ContAna.Properties;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw
{
    /// <summary>
    /// ライン描画のツールバークラス
    /// </summary>
    public class LineCollationToolBar : SmartToolBarControl,
                                        IDisplayControllerToolBar,
                                        IMLangComponent
    {

        #region メンバー変数

        /// <summary>
        /// Static logger for the declaring type; click handlers log fixed message codes through it.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Null until InitSettings runs, so ToolBarEnable and every click handler depend on
        /// InitSettings being called first.
        /// </summary>
        private LineDrawController moController;
        private FrameContAnaToolBar moFrameContAnaToolBar;

        private IContainer components;
        private C1CommandHolder chdLineCollationToolBar;
        private C1Command cmdGridDisplayOnOff;
        private C1ToolBar ctbLineCollation;
        private C1CommandLink clkGridDisplayCond;
        private C1Command cmdScaleOnOff;
        private C1Command cmdGridSettings;
        private C1CommandLink clkScaleOnOff;
        private C1CommandLink clkGridSettings;

        #endregion メンバー変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LineCollationToolBar()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ツールバー初期設定
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        public void InitSettings(FrameContAna oFrameContAna)
        {
            // The controller must be assigned before ToolBarEnable, which reads its LineGridCond,
            // and ToolBarEnable must set Checked before the two icon methods read it.
            moFrameContAnaToolBar = oFrameContAna.FrameContAnaToolBar;
            this.moController = oFrameContAna.FrameDisplayManager.LineDrawController;
            LoadResource();
            ToolBarEnable();
            SetGridDisplayIcon();
            SetGridScaleDisplayIcon();
        }
        #endregion


        #region プロパティ

        /// <summary>
        /// Exposes the inner C1 toolbar built in InitializeComponent.
        /// </summary>
        public C1ToolBar C1ToolBar
        {
            get
            {
                return ctbLineCollation;
            }
        }
        #endregion
        #region IMLangComponent メンバ


        /// <summary>
        /// Sets each command's tooltip from the resource key stored in its UserData, for example
        /// "Res_RectTypeGrid" for the grid toggle; commands with a null or empty key are skipped.
        /// </summary>
        public void LoadResource()
        {
            string key;

            foreach (C1Command oCommand in chdLineCollationToolBar.Commands)
            {
                key = oCommand.UserData as string;

                if (!string.IsNullOrEmpty(key))
                {
                    oCommand.ToolTipText = ResManager.GetString(key);
                }
            }
        }

        /// <summary>
        /// Copies the controller's grid and scale display flags into the two toggle buttons'
        /// Checked state.
        /// </summary>
        public void ToolBarEnable()
        {
            cmdGridDisplayOnOff.Checked = moController.LineGridCond.LineTypeGridCond.GridDisplayFlag;
            cmdScaleOnOff.Checked = moController.LineGridCond.LineTypeGridCond.ScaleDisplayFlag;
        }

        #endregion



        #region private

        /// <summary>
        /// Picks the selected or plain grid icon from the current Checked state, so Checked must
        /// already be up to date.
        /// </summary>
        private void SetGridDisplayIcon()
        {
            if (cmdGridDisplayOnOff.Checked)
            {
                cmdGridDisplayOnOff.Icon = Resources.RectangularGrid_Selected;
                return;
            }

            cmdGridDisplayOnOff.Icon = Resources.RectangularGrid;
        }

        private void SetGridScaleDisplayIcon()
        {
            if (cmdScaleOnOff.Checked)
            {
                cmdScaleOnOff.Icon = Resources.RectangularScale_Selected;
                return;
            }

            cmdScaleOnOff.Icon = Resources.RectangularScale;
        }
        #endregion


        #region CommandClick Event Handler

        private void cmdGridDisplayOnOff_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106208");
            // The flag is flipped on the cloned condition, and the button state is taken from the
            // flipped value. If GridDisplayFlag was true, Checked becomes false and
            // SetGridDisplayIcon then shows RectangularGrid.
            LineGridCond oCond = this.moController.LineGridCond.Clone();
            oCond.LineTypeGridCond.GridDisplayFlag = !oCond.LineTypeGridCond.GridDisplayFlag;
            cmdGridDisplayOnOff.Checked = oCond.LineTypeGridCond.GridDisplayFlag;

            CommandChangeLineGridCond oCommand = new CommandChangeLineGridCond(this.moController, oCond);
            // The new condition is handed on wrapped in a command instead of being written to the
            // controller here.
            moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            this.SetGridDisplayIcon();
        }


        private void cmdScaleOnOff_Click(object sender, ClickEventArgs e)
        {
            moTimsLog.Info("I0106209");
            LineGridCond oCond = this.moController.LineGridCond.Clone();
            // Same flow as the grid toggle, applied to ScaleDisplayFlag and the scale icon.
            oCond.LineTypeGridCond.ScaleDisplayFlag = !oCond.LineTypeGridCond.ScaleDisplayFlag;
            cmdScaleOnOff.Checked = oCond.LineTypeGridCond.ScaleDisplayFlag;

            CommandChangeLineGridCond oCommand = new CommandChangeLineGridCond(this.moController, oCond);
            moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

            this.SetGridScaleDisplayIcon();
        }

        void cmdGridSettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            moTimsLog.Info("I0106210");
            using (FrmLineGridCond frmCond = new FrmLineGridCond())
            {

                // The dialog starts from the cloned current condition. On any result other than OK
                // nothing is sent, and the using block disposes the form.
                frmCond.InitData(this.moController.LineGridCond.Clone());

                if (frmCond.ShowDialog() == DialogResult.OK)
                {
                    // A fresh LineGridCond is filled by GetData from the dialog's values and sent
                    // as a single change command.
                    LineGridCond oCond = new LineGridCond();
                    frmCond.GetData(oCond);

                    CommandChangeLineGridCond oCommand = new CommandChangeLineGridCond(this.moController, oCond);
                    moFrameContAnaToolBar.SetFireCommandEvent(oCommand);

                    // Button states are re-read from moController.LineGridCond after the command
                    // is fired, so they show whatever condition the controller holds at that
                    // point.
                    ToolBarEnable();
                    SetGridDisplayIcon();
                    SetGridScaleDisplayIcon();
                }
            }
        }

        #endregion


        #region イベント処理

        private void OnCommandSelect(object sender, EventArgs e)
        {
            // Every command's Select event is routed here, and sender is cast to C1Command before
            // being passed to the base class's CommandSelect.
            CommandSelect((C1Command)sender);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called from Dispose and it exists, then
            // defers to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers the three commands in the command holder with their UserData resource keys,
        /// Select and Click handlers, and links them onto a fixed, non-movable toolbar ordered by
        /// SortOrder, inside BeginInit/EndInit and suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LineCollationToolBar));
            this.chdLineCollationToolBar = new C1CommandHolder();
            this.cmdGridDisplayOnOff = new C1Command();
            this.cmdScaleOnOff = new C1Command();
            this.cmdGridSettings = new C1Command();
            this.ctbLineCollation = new C1ToolBar();
            this.clkGridDisplayCond = new C1CommandLink();
            this.clkScaleOnOff = new C1CommandLink();
            this.clkGridSettings = new C1CommandLink();
            ((ISupportInitialize)(this.chdLineCollationToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // chdLineCollationToolBar
            // 
            this.chdLineCollationToolBar.Commands.Add(this.cmdGridDisplayOnOff);
            this.chdLineCollationToolBar.Commands.Add(this.cmdScaleOnOff);
            this.chdLineCollationToolBar.Commands.Add(this.cmdGridSettings);
            this.chdLineCollationToolBar.Owner = this;
            // 
            // cmdGridDisplayOnOff
            // 
            this.cmdGridDisplayOnOff.Icon = ((Icon)(resources.GetObject("cmdGridDisplayOnOff.Icon")));
            this.cmdGridDisplayOnOff.Name = "cmdGridDisplayOnOff";
            this.cmdGridDisplayOnOff.UserData = "Res_RectTypeGrid";
            this.cmdGridDisplayOnOff.Select += new EventHandler(this.OnCommandSelect);
            this.cmdGridDisplayOnOff.Click += new ClickEventHandler(this.cmdGridDisplayOnOff_Click);
            // 
            // cmdScaleOnOff
            // 
            this.cmdScaleOnOff.Icon = ((Icon)(resources.GetObject("cmdScaleOnOff.Icon")));
            this.cmdScaleOnOff.Name = "cmdScaleOnOff";
            this.cmdScaleOnOff.UserData = "Res_RectTypeScale";
            this.cmdScaleOnOff.Select += new EventHandler(this.OnCommandSelect);
            this.cmdScaleOnOff.Click += new ClickEventHandler(this.cmdScaleOnOff_Click);
            // 
            // cmdGridSettings
            // 
            this.cmdGridSettings.Icon = ((Icon)(resources.GetObject("cmdGridSettings.Icon")));
            this.cmdGridSettings.Name = "cmdGridSettings";
            this.cmdGridSettings.Text = "新規コマンド";
            this.cmdGridSettings.UserData = "Res_GridSettings";
            this.cmdGridSettings.Select += new EventHandler(this.OnCommandSelect);
            this.cmdGridSettings.Click += new ClickEventHandler(this.cmdGridSettings_Click);
            // 
            // ctbLineCollation
            // 
            this.ctbLineCollation.AccessibleName = "Tool Bar";
            this.ctbLineCollation.CommandHolder = this.chdLineCollationToolBar;
            this.ctbLineCollation.CommandLinks.AddRange(new C1CommandLink[] {
            this.clkGridDisplayCond,
            this.clkScaleOnOff,
            this.clkGridSettings});
            this.ctbLineCollation.Location = new Point(0, 0);
            this.ctbLineCollation.Movable = false;
            this.ctbLineCollation.Name = "ctbLineCollation";
            this.ctbLineCollation.Size = new Size(72, 24);
            this.ctbLineCollation.Text = "c1ToolBar1";
            this.ctbLineCollation.VisualStyleBase = VisualStyle.Office2010Black;
            // 
            // clkGridDisplayCond
            // 
            this.clkGridDisplayCond.Command = this.cmdGridDisplayOnOff;
            this.clkGridDisplayCond.Text = "新規コマンド";
            // 
            // clkScaleOnOff
            // 
            this.clkScaleOnOff.Command = this.cmdScaleOnOff;
            this.clkScaleOnOff.SortOrder = 1;
            // 
            // clkGridSettings
            // 
            this.clkGridSettings.Command = this.cmdGridSettings;
            this.clkGridSettings.SortOrder = 2;
            // 
            // LineCollationToolBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ctbLineCollation);
            this.Name = "LineCollationToolBar";
            this.Size = new Size(266, 24);
            ((ISupportInitialize)(this.chdLineCollationToolBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
