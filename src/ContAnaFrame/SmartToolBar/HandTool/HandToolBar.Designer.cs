namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool
{
    partial class HandToolBar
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HandToolBar));
            this.ctbHandTool = new C1.Win.C1Command.C1ToolBar();
            this.chdFrameContAnaToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdHand = new C1.Win.C1Command.C1Command();
            this.clkHand = new C1.Win.C1Command.C1CommandLink();
            this.ccdSmarToolBar = new C1.Win.C1Command.C1CommandDock();
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).BeginInit();
            this.ccdSmarToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctbHandTool
            // 
            this.ctbHandTool.AccessibleName = "Tool Bar";
            this.ctbHandTool.CommandHolder = this.chdFrameContAnaToolBar;
            this.ctbHandTool.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkHand});
            this.ctbHandTool.Location = new System.Drawing.Point(0, 0);
            this.ctbHandTool.Movable = false;
            this.ctbHandTool.Name = "ctbHandTool";
            this.ctbHandTool.Size = new System.Drawing.Size(24, 24);
            this.ctbHandTool.Text = "c1ToolBar1";
            // 
            // chdFrameContAnaToolBar
            // 
            this.chdFrameContAnaToolBar.Commands.Add(this.cmdHand);
            this.chdFrameContAnaToolBar.Owner = this;
            // 
            // cmdHand
            // 
            this.cmdHand.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdHand.Icon")));
            this.cmdHand.Name = "cmdHand";
            this.cmdHand.ShortcutText = "";
            this.cmdHand.UserData = "Res_HandTool";
            this.cmdHand.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdHand_Click);
            // 
            // clkHand
            // 
            this.clkHand.Command = this.cmdHand;
            this.clkHand.Text = "新規コマンド";
            // 
            // ccdSmarToolBar
            // 
            this.ccdSmarToolBar.AutoDockBottom = false;
            this.ccdSmarToolBar.AutoDockLeft = false;
            this.ccdSmarToolBar.AutoDockRight = false;
            this.ccdSmarToolBar.AutoDockTop = false;
            this.ccdSmarToolBar.AutoSize = false;
            this.ccdSmarToolBar.Controls.Add(this.ctbHandTool);
            this.ccdSmarToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.ccdSmarToolBar.Id = 1;
            this.ccdSmarToolBar.Location = new System.Drawing.Point(0, 0);
            this.ccdSmarToolBar.Margin = new System.Windows.Forms.Padding(0);
            this.ccdSmarToolBar.Name = "ccdSmarToolBar";
            this.ccdSmarToolBar.Size = new System.Drawing.Size(752, 25);
            // 
            // HandToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ccdSmarToolBar);
            this.DoubleBuffered = true;
            this.Name = "HandToolBar";
            this.Size = new System.Drawing.Size(752, 25);
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdSmarToolBar)).EndInit();
            this.ccdSmarToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbHandTool;
        private C1.Win.C1Command.C1CommandHolder chdFrameContAnaToolBar;
        private C1.Win.C1Command.C1CommandDock ccdSmarToolBar;
        private C1.Win.C1Command.C1Command cmdHand;
        private C1.Win.C1Command.C1CommandLink clkHand;
    }
}
