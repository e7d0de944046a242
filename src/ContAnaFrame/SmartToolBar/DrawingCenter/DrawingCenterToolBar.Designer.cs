namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter
{
    partial class DrawingCenterToolBar
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingCenterToolBar));
            this.ctbDrawingCenterTool = new C1.Win.C1Command.C1ToolBar();
            this.chdFrameContAnaToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdDrawingCenter = new C1.Win.C1Command.C1Command();
            this.clkDrawingCenter = new C1.Win.C1Command.C1CommandLink();
            this.ccdSmarToolBar = new C1.Win.C1Command.C1CommandDock();
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).BeginInit();
            this.ccdSmarToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctbDrawingCenterTool
            // 
            this.ctbDrawingCenterTool.AccessibleName = "Tool Bar";
            this.ctbDrawingCenterTool.CommandHolder = this.chdFrameContAnaToolBar;
            this.ctbDrawingCenterTool.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkDrawingCenter});
            this.ctbDrawingCenterTool.Location = new System.Drawing.Point(0, 0);
            this.ctbDrawingCenterTool.Movable = false;
            this.ctbDrawingCenterTool.Name = "ctbDrawingCenterTool";
            this.ctbDrawingCenterTool.Size = new System.Drawing.Size(24, 24);
            this.ctbDrawingCenterTool.Text = "c1ToolBar1";
            // 
            // chdFrameContAnaToolBar
            // 
            this.chdFrameContAnaToolBar.Commands.Add(this.cmdDrawingCenter);
            this.chdFrameContAnaToolBar.Owner = this;
            // 
            // cmdDrawingCenter
            // 
            this.cmdDrawingCenter.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDrawingCenter.Icon")));
            this.cmdDrawingCenter.Name = "cmdDrawingCenter";
            this.cmdDrawingCenter.ShortcutText = "";
            this.cmdDrawingCenter.UserData = "Res_DrawingCenter";
            this.cmdDrawingCenter.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdDrawingCenter_Click);
            // 
            // clkDrawingCenter
            // 
            this.clkDrawingCenter.Command = this.cmdDrawingCenter;
            this.clkDrawingCenter.Text = "新規コマンド";
            // 
            // ccdSmarToolBar
            // 
            this.ccdSmarToolBar.AutoDockBottom = false;
            this.ccdSmarToolBar.AutoDockLeft = false;
            this.ccdSmarToolBar.AutoDockRight = false;
            this.ccdSmarToolBar.AutoDockTop = false;
            this.ccdSmarToolBar.AutoSize = false;
            this.ccdSmarToolBar.Controls.Add(this.ctbDrawingCenterTool);
            this.ccdSmarToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.ccdSmarToolBar.Id = 1;
            this.ccdSmarToolBar.Location = new System.Drawing.Point(0, 0);
            this.ccdSmarToolBar.Margin = new System.Windows.Forms.Padding(0);
            this.ccdSmarToolBar.Name = "ccdSmarToolBar";
            this.ccdSmarToolBar.Size = new System.Drawing.Size(752, 25);
            // 
            // DrawingCenterToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ccdSmarToolBar);
            this.DoubleBuffered = true;
            this.Name = "DrawingCenterToolBar";
            this.Size = new System.Drawing.Size(752, 25);
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).EndInit();
            this.ccdSmarToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private C1.Win.C1Command.C1ToolBar ctbDrawingCenterTool;
        private C1.Win.C1Command.C1CommandHolder chdFrameContAnaToolBar;
        private C1.Win.C1Command.C1CommandDock ccdSmarToolBar;
        private C1.Win.C1Command.C1Command cmdDrawingCenter;
        private C1.Win.C1Command.C1CommandLink clkDrawingCenter;
    }
}
