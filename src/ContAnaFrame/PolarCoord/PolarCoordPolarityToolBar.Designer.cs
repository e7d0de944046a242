namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord
{
    partial class PolarCoordPolarityToolBar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolarCoordPolarityToolBar));
            this.ctbPolarCoordPolarity = new C1.Win.C1Command.C1ToolBar();
            this.chdPolarCoordToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdRPlusAPlus = new C1.Win.C1Command.C1Command();
            this.cmdRPlusAMinus = new C1.Win.C1Command.C1Command();
            this.cmdRMinusAPlus = new C1.Win.C1Command.C1Command();
            this.cmdRMinusAMinus = new C1.Win.C1Command.C1Command();
            this.clkRPlusAPlus = new C1.Win.C1Command.C1CommandLink();
            this.clkRPlusAMinus = new C1.Win.C1Command.C1CommandLink();
            this.clkRMinusAPlus = new C1.Win.C1Command.C1CommandLink();
            this.clkRMinusAMinus = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.chdPolarCoordToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbPolarCoordPolarity
            // 
            this.ctbPolarCoordPolarity.AccessibleName = "Tool Bar";
            this.ctbPolarCoordPolarity.CommandHolder = this.chdPolarCoordToolBar;
            this.ctbPolarCoordPolarity.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkRPlusAPlus,
            this.clkRPlusAMinus,
            this.clkRMinusAPlus,
            this.clkRMinusAMinus});
            this.ctbPolarCoordPolarity.Location = new System.Drawing.Point(0, 0);
            this.ctbPolarCoordPolarity.Movable = false;
            this.ctbPolarCoordPolarity.Name = "ctbPolarCoordPolarity";
            this.ctbPolarCoordPolarity.Size = new System.Drawing.Size(99, 24);
            this.ctbPolarCoordPolarity.Text = "c1ToolBar1";
            this.ctbPolarCoordPolarity.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2003;
            // 
            // chdPolarCoordToolBar
            // 
            this.chdPolarCoordToolBar.Commands.Add(this.cmdRPlusAPlus);
            this.chdPolarCoordToolBar.Commands.Add(this.cmdRPlusAMinus);
            this.chdPolarCoordToolBar.Commands.Add(this.cmdRMinusAPlus);
            this.chdPolarCoordToolBar.Commands.Add(this.cmdRMinusAMinus);
            this.chdPolarCoordToolBar.Owner = this;
            // 
            // cmdRPlusAPlus
            // 
            this.cmdRPlusAPlus.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRPlusAPlus.Icon")));
            this.cmdRPlusAPlus.Name = "cmdRPlusAPlus";
            this.cmdRPlusAPlus.UserData = "Res_PolarityVerticalPlusHorizontalPlus";
            this.cmdRPlusAPlus.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRPlusAPlus.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRPlusAPlus_Click);
            // 
            // cmdRPlusAMinus
            // 
            this.cmdRPlusAMinus.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRPlusAMinus.Icon")));
            this.cmdRPlusAMinus.Name = "cmdRPlusAMinus";
            this.cmdRPlusAMinus.UserData = "Res_PolarityVerticalPlusHorizontalMinus";
            this.cmdRPlusAMinus.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRPlusAMinus.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRPlusAMinus_Click);
            // 
            // cmdRMinusAPlus
            // 
            this.cmdRMinusAPlus.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRMinusAPlus.Icon")));
            this.cmdRMinusAPlus.Name = "cmdRMinusAPlus";
            this.cmdRMinusAPlus.UserData = "Res_PolarityVerticalMinusHorizontalPlus";
            this.cmdRMinusAPlus.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRMinusAPlus.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRMinusAPlus_Click);
            // 
            // cmdRMinusAMinus
            // 
            this.cmdRMinusAMinus.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdRMinusAMinus.Icon")));
            this.cmdRMinusAMinus.Name = "cmdRMinusAMinus";
            this.cmdRMinusAMinus.UserData = "Res_PolarityVerticalMinusHorizontalMinus";
            this.cmdRMinusAMinus.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdRMinusAMinus.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdRMinusAMinus_Click);
            // 
            // clkRPlusAPlus
            // 
            this.clkRPlusAPlus.Command = this.cmdRPlusAPlus;
            this.clkRPlusAPlus.Delimiter = true;
            // 
            // clkRPlusAMinus
            // 
            this.clkRPlusAMinus.Command = this.cmdRPlusAMinus;
            this.clkRPlusAMinus.SortOrder = 1;
            // 
            // clkRMinusAPlus
            // 
            this.clkRMinusAPlus.Command = this.cmdRMinusAPlus;
            this.clkRMinusAPlus.SortOrder = 2;
            // 
            // clkRMinusAMinus
            // 
            this.clkRMinusAMinus.Command = this.cmdRMinusAMinus;
            this.clkRMinusAMinus.SortOrder = 3;
            // 
            // PolarCoordPolarityToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbPolarCoordPolarity);
            this.Name = "PolarCoordPolarityToolBar";
            this.Size = new System.Drawing.Size(600, 24);
            ((System.ComponentModel.ISupportInitialize)(this.chdPolarCoordToolBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbPolarCoordPolarity;
        private C1.Win.C1Command.C1CommandLink clkRPlusAPlus;
        private C1.Win.C1Command.C1CommandLink clkRPlusAMinus;
        private C1.Win.C1Command.C1CommandLink clkRMinusAPlus;
        private C1.Win.C1Command.C1CommandLink clkRMinusAMinus;
        private C1.Win.C1Command.C1CommandHolder chdPolarCoordToolBar;
        private C1.Win.C1Command.C1Command cmdRPlusAPlus;
        private C1.Win.C1Command.C1Command cmdRPlusAMinus;
        private C1.Win.C1Command.C1Command cmdRMinusAPlus;
        private C1.Win.C1Command.C1Command cmdRMinusAMinus;
    }
}
