namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ModeChange
{
    partial class ModeChangeToolBar
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeChangeToolBar));
            this.ctbDisplayMode = new C1.Win.C1Command.C1ToolBar();
            this.chdFrameContAnaToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdRectDispMode = new C1.Win.C1Command.C1Command();
            this.cmdPolarDispMode = new C1.Win.C1Command.C1Command();
            this.cmdCollationDispMode = new C1.Win.C1Command.C1Command();
            this.clkRectDispMode = new C1.Win.C1Command.C1CommandLink();
            this.clkPolarDispMode = new C1.Win.C1Command.C1CommandLink();
            this.clkCollationDispMode = new C1.Win.C1Command.C1CommandLink();
            this.ccdSmarToolBar = new C1.Win.C1Command.C1CommandDock();
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).BeginInit();
            this.ccdSmarToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctbDisplayMode
            // 
            this.ctbDisplayMode.AccessibleName = "Tool Bar";
            this.ctbDisplayMode.CommandHolder = this.chdFrameContAnaToolBar;
            this.ctbDisplayMode.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkRectDispMode,
            this.clkPolarDispMode,
            this.clkCollationDispMode});
            this.ctbDisplayMode.Location = new System.Drawing.Point(0, 0);
            this.ctbDisplayMode.Movable = false;
            this.ctbDisplayMode.Name = "ctbDisplayMode";
            this.ctbDisplayMode.Size = new System.Drawing.Size(72, 24);
            this.ctbDisplayMode.Text = "c1ToolBar1";
            this.ctbDisplayMode.VisualStyleBase = C1.Win.C1Command.VisualStyle.OfficeXP;
            // 
            // chdFrameContAnaToolBar
            // 
            this.chdFrameContAnaToolBar.Commands.Add(this.cmdRectDispMode);
            this.chdFrameContAnaToolBar.Commands.Add(this.cmdPolarDispMode);
            this.chdFrameContAnaToolBar.Commands.Add(this.cmdCollationDispMode);
            this.chdFrameContAnaToolBar.Owner = this;
            // 
            // cmdRectDispMode
            // 
            this.cmdRectDispMode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRectDispMode.Icon")));
            this.cmdRectDispMode.Name = "cmdRectDispMode";
            this.cmdRectDispMode.UserData = "Res_RectCoordDisp";
            this.cmdRectDispMode.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRectDispMode.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRectDispMode_Click);
            // 
            // cmdPolarDispMode
            // 
            this.cmdPolarDispMode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdPolarDispMode.Icon")));
            this.cmdPolarDispMode.Name = "cmdPolarDispMode";
            this.cmdPolarDispMode.UserData = "Res_PolarCoordDisp";
            this.cmdPolarDispMode.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdPolarDispMode.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdPolarDispMode_Click);
            // 
            // cmdCollationDispMode
            // 
            this.cmdCollationDispMode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCollationDispMode.Icon")));
            this.cmdCollationDispMode.Name = "cmdCollationDispMode";
            this.cmdCollationDispMode.UserData = "Res_FormCollationDisp";
            this.cmdCollationDispMode.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdCollationDispMode.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdCollationDispMode_Click);
            // 
            // clkRectDispMode
            // 
            this.clkRectDispMode.Command = this.cmdRectDispMode;
            // 
            // clkPolarDispMode
            // 
            this.clkPolarDispMode.Command = this.cmdPolarDispMode;
            this.clkPolarDispMode.SortOrder = 1;
            // 
            // clkCollationDispMode
            // 
            this.clkCollationDispMode.Command = this.cmdCollationDispMode;
            this.clkCollationDispMode.SortOrder = 2;
            // 
            // ccdSmarToolBar
            // 
            this.ccdSmarToolBar.AutoDockBottom = false;
            this.ccdSmarToolBar.AutoDockLeft = false;
            this.ccdSmarToolBar.AutoDockRight = false;
            this.ccdSmarToolBar.AutoDockTop = false;
            this.ccdSmarToolBar.AutoSize = false;
            this.ccdSmarToolBar.Controls.Add(this.ctbDisplayMode);
            this.ccdSmarToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.ccdSmarToolBar.Id = 1;
            this.ccdSmarToolBar.Location = new System.Drawing.Point(0, 0);
            this.ccdSmarToolBar.Margin = new System.Windows.Forms.Padding(0);
            this.ccdSmarToolBar.Name = "ccdSmarToolBar";
            this.ccdSmarToolBar.Size = new System.Drawing.Size(752, 25);
            // 
            // ModeChangeToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ccdSmarToolBar);
            this.DoubleBuffered = true;
            this.Name = "ModeChangeToolBar";
            this.Size = new System.Drawing.Size(752, 25);
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).EndInit();
            this.ccdSmarToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbDisplayMode;
        private C1.Win.C1Command.C1CommandHolder chdFrameContAnaToolBar;
        private C1.Win.C1Command.C1CommandLink clkRectDispMode;
        private C1.Win.C1Command.C1CommandLink clkPolarDispMode;
        private C1.Win.C1Command.C1CommandLink clkCollationDispMode;
        private C1.Win.C1Command.C1Command cmdRectDispMode;
        private C1.Win.C1Command.C1Command cmdPolarDispMode;
        private C1.Win.C1Command.C1Command cmdCollationDispMode;
        private C1.Win.C1Command.C1CommandDock ccdSmarToolBar;
    }
}
