namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.FrameActiveChange
{
    partial class FrameActiveChangeToolBar
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameActiveChangeToolBar));
            this.ctbFrameActive = new C1.Win.C1Command.C1ToolBar();
            this.chdFrameContAnaToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdFrameActive = new C1.Win.C1Command.C1Command();
            this.clkFrameActive = new C1.Win.C1Command.C1CommandLink();
            this.ccdSmarToolBar = new C1.Win.C1Command.C1CommandDock();
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).BeginInit();
            this.ccdSmarToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctbFrameActive
            // 
            this.ctbFrameActive.AccessibleName = "Tool Bar";
            this.ctbFrameActive.CommandHolder = this.chdFrameContAnaToolBar;
            this.ctbFrameActive.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkFrameActive});
            this.ctbFrameActive.Location = new System.Drawing.Point(0, 0);
            this.ctbFrameActive.Movable = false;
            this.ctbFrameActive.Name = "ctbFrameActive";
            this.ctbFrameActive.Size = new System.Drawing.Size(24, 24);
            this.ctbFrameActive.Text = "c1ToolBar1";
            this.ctbFrameActive.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2003;
            // 
            // chdFrameContAnaToolBar
            // 
            this.chdFrameContAnaToolBar.Commands.Add(this.cmdFrameActive);
            this.chdFrameContAnaToolBar.Owner = this;
            // 
            // cmdFrameActive
            // 
            this.cmdFrameActive.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFrameActive.Icon")));
            this.cmdFrameActive.Name = "cmdFrameActive";
            this.cmdFrameActive.UserData = "Res_Analysis";
            this.cmdFrameActive.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdFrameActive.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdFrameActive_Click);
            // 
            // clkFrameActive
            // 
            this.clkFrameActive.Command = this.cmdFrameActive;
            // 
            // ccdSmarToolBar
            // 
            this.ccdSmarToolBar.AutoDockBottom = false;
            this.ccdSmarToolBar.AutoDockLeft = false;
            this.ccdSmarToolBar.AutoDockRight = false;
            this.ccdSmarToolBar.AutoDockTop = false;
            this.ccdSmarToolBar.AutoSize = false;
            this.ccdSmarToolBar.Controls.Add(this.ctbFrameActive);
            this.ccdSmarToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.ccdSmarToolBar.Id = 1;
            this.ccdSmarToolBar.Location = new System.Drawing.Point(0, 0);
            this.ccdSmarToolBar.Margin = new System.Windows.Forms.Padding(0);
            this.ccdSmarToolBar.Name = "ccdSmarToolBar";
            this.ccdSmarToolBar.Size = new System.Drawing.Size(752, 25);
            // 
            // FrameActiveChangeToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ccdSmarToolBar);
            this.DoubleBuffered = true;
            this.Name = "FrameActiveChangeToolBar";
            this.Size = new System.Drawing.Size(752, 25);
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).EndInit();
            this.ccdSmarToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbFrameActive;
        private C1.Win.C1Command.C1CommandHolder chdFrameContAnaToolBar;
        private C1.Win.C1Command.C1CommandLink clkFrameActive;
        private C1.Win.C1Command.C1CommandDock ccdSmarToolBar;
        private C1.Win.C1Command.C1Command cmdFrameActive;
    }
}
