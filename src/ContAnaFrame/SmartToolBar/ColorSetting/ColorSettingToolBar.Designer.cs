namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ColorSetting
{
    partial class ColorSettingToolBar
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
            this.ctbColorSetting = new C1.Win.C1Command.C1ToolBar();
            this.chdFrameContAnaToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cctFrameColor = new C1.Win.C1Command.C1CommandControl();
            this.tlbFrameColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor();
            this.cctGraphColor = new C1.Win.C1Command.C1CommandControl();
            this.tlbGraphColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor();
            this.clkFrameColor = new C1.Win.C1Command.C1CommandLink();
            this.clkGraphColor = new C1.Win.C1Command.C1CommandLink();
            this.ctbColorSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbColorSetting
            // 
            this.ctbColorSetting.AccessibleName = "Tool Bar";
            this.ctbColorSetting.CommandHolder = this.chdFrameContAnaToolBar;
            this.ctbColorSetting.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkFrameColor,
            this.clkGraphColor});
            this.ctbColorSetting.Controls.Add(this.tlbFrameColor);
            this.ctbColorSetting.Controls.Add(this.tlbGraphColor);
            this.ctbColorSetting.Location = new System.Drawing.Point(0, 0);
            this.ctbColorSetting.Movable = false;
            this.ctbColorSetting.Name = "ctbColorSetting";
            this.ctbColorSetting.Size = new System.Drawing.Size(48, 24);
            this.ctbColorSetting.Text = "c1ToolBar1";
            this.ctbColorSetting.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2003;
            // 
            // chdFrameContAnaToolBar
            // 
            this.chdFrameContAnaToolBar.Commands.Add(this.cctFrameColor);
            this.chdFrameContAnaToolBar.Commands.Add(this.cctGraphColor);
            this.chdFrameContAnaToolBar.Owner = this;
            // 
            // cctFrameColor
            // 
            this.cctFrameColor.Control = this.tlbFrameColor;
            this.cctFrameColor.Name = "cctFrameColor";
            this.cctFrameColor.UserData = "Res_FrameBackgroundColor";
            this.cctFrameColor.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // tlbFrameColor
            // 
            this.tlbFrameColor.BackColor = System.Drawing.Color.Blue;
            this.tlbFrameColor.Color = System.Drawing.Color.Blue;
            this.tlbFrameColor.Location = new System.Drawing.Point(2, 2);
            this.tlbFrameColor.Name = "tlbFrameColor";
            this.tlbFrameColor.Size = new System.Drawing.Size(20, 20);
            this.tlbFrameColor.TabIndex = 0;
            this.tlbFrameColor.TabStop = false;
            this.tlbFrameColor.UseVisualStyleBackColor = true;
            this.tlbFrameColor.ChangeColorEvent += new System.EventHandler<System.EventArgs>(this.tlbFrameColor_ChangeColorEvent);
            // 
            // cctGraphColor
            // 
            this.cctGraphColor.Control = this.tlbGraphColor;
            this.cctGraphColor.Name = "cctGraphColor";
            this.cctGraphColor.UserData = "Res_GraphBackgroundColor";
            this.cctGraphColor.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // tlbGraphColor
            // 
            this.tlbGraphColor.BackColor = System.Drawing.Color.Blue;
            this.tlbGraphColor.Color = System.Drawing.Color.Blue;
            this.tlbGraphColor.Location = new System.Drawing.Point(26, 2);
            this.tlbGraphColor.Name = "tlbGraphColor";
            this.tlbGraphColor.Size = new System.Drawing.Size(20, 20);
            this.tlbGraphColor.TabIndex = 1;
            this.tlbGraphColor.TabStop = false;
            this.tlbGraphColor.UseVisualStyleBackColor = true;
            this.tlbGraphColor.ChangeColorEvent += new System.EventHandler<System.EventArgs>(this.tlbGraphColor_ChangeColorEvent);
            // 
            // clkFrameColor
            // 
            this.clkFrameColor.Command = this.cctFrameColor;
            // 
            // clkGraphColor
            // 
            this.clkGraphColor.Command = this.cctGraphColor;
            this.clkGraphColor.SortOrder = 1;
            // 
            // ColorSettingToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbColorSetting);
            this.DoubleBuffered = true;
            this.Name = "ColorSettingToolBar";
            this.Size = new System.Drawing.Size(752, 25);
            this.ctbColorSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdFrameContAnaToolBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbColorSetting;
        private C1.Win.C1Command.C1CommandHolder chdFrameContAnaToolBar;
        private C1.Win.C1Command.C1CommandControl cctFrameColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor tlbFrameColor;
        private C1.Win.C1Command.C1CommandControl cctGraphColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor tlbGraphColor;
        private C1.Win.C1Command.C1CommandLink clkFrameColor;
        private C1.Win.C1Command.C1CommandLink clkGraphColor;
    }
}
