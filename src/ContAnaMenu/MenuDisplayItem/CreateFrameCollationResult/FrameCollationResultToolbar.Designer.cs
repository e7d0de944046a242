namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    partial class FrameCollationResultToolbar
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameCollationResultToolbar));
            this.ctbCalcResult = new C1.Win.C1Command.C1ToolBar();
            this.chdCalcResult = new C1.Win.C1Command.C1CommandHolder();
            this.btnColumnList = new C1.Win.C1Command.C1Command();
            this.cmdDisplayEdit = new C1.Win.C1Command.C1Command();
            this.cctFillColor = new C1.Win.C1Command.C1CommandControl();
            this.ctlFillColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ToolBar.ToolBarColor();
            this.cmdFilledOnOff = new C1.Win.C1Command.C1Command();
            this.cmdDisplayGrid = new C1.Win.C1Command.C1Command();
            this.cmdFitDisplay = new C1.Win.C1Command.C1Command();
            this.cmdFontSetting = new C1.Win.C1Command.C1Command();
            this.clkColumnList = new C1.Win.C1Command.C1CommandLink();
            this.clkDisplayGrid = new C1.Win.C1Command.C1CommandLink();
            this.clkFilledOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkFillColor = new C1.Win.C1Command.C1CommandLink();
            this.clkFontSetting = new C1.Win.C1Command.C1CommandLink();
            this.clkFitDisplay = new C1.Win.C1Command.C1CommandLink();
            this.clkDisplayEdit = new C1.Win.C1Command.C1CommandLink();
            this.ctbCalcResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdCalcResult)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbCalcResult
            // 
            this.ctbCalcResult.AccessibleName = "Tool Bar";
            this.ctbCalcResult.CommandHolder = this.chdCalcResult;
            this.ctbCalcResult.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkColumnList,
            this.clkDisplayGrid,
            this.clkFilledOnOff,
            this.clkFillColor,
            this.clkFontSetting,
            this.clkFitDisplay,
            this.clkDisplayEdit});
            this.ctbCalcResult.Controls.Add(this.ctlFillColor);
            this.ctbCalcResult.Location = new System.Drawing.Point(0, 0);
            this.ctbCalcResult.Movable = false;
            this.ctbCalcResult.Name = "ctbCalcResult";
            this.ctbCalcResult.Size = new System.Drawing.Size(183, 24);
            this.ctbCalcResult.Text = "c1ToolBar1";
            this.ctbCalcResult.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.ctbCalcResult.Wrap = true;
            // 
            // chdCalcResult
            // 
            this.chdCalcResult.Commands.Add(this.btnColumnList);
            this.chdCalcResult.Commands.Add(this.cmdDisplayEdit);
            this.chdCalcResult.Commands.Add(this.cctFillColor);
            this.chdCalcResult.Commands.Add(this.cmdFilledOnOff);
            this.chdCalcResult.Commands.Add(this.cmdDisplayGrid);
            this.chdCalcResult.Commands.Add(this.cmdFitDisplay);
            this.chdCalcResult.Commands.Add(this.cmdFontSetting);
            this.chdCalcResult.Owner = this;
            // 
            // btnColumnList
            // 
            this.btnColumnList.Icon = ((System.Drawing.Icon)(resources.GetObject("btnColumnList.Icon")));
            this.btnColumnList.Name = "btnColumnList";
            this.btnColumnList.UserData = "Res_SelectItems";
            this.btnColumnList.Select += new System.EventHandler(this.OnCommandSelect);
            this.btnColumnList.Click += new C1.Win.C1Command.ClickEventHandler(this.btnActualDisp_Click);
            // 
            // cmdDisplayEdit
            // 
            this.cmdDisplayEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDisplayEdit.Icon")));
            this.cmdDisplayEdit.Name = "cmdDisplayEdit";
            this.cmdDisplayEdit.UserData = "Res_DisplayEdit";
            this.cmdDisplayEdit.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdDisplayEdit_Click);
            // 
            // cctFillColor
            // 
            this.cctFillColor.Control = this.ctlFillColor;
            this.cctFillColor.Name = "cctFillColor";
            this.cctFillColor.UserData = "Res_FillColor";
            this.cctFillColor.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // ctlFillColor
            // 
            this.ctlFillColor.BackColor = System.Drawing.Color.Blue;
            this.ctlFillColor.Color = System.Drawing.Color.Blue;
            this.ctlFillColor.Location = new System.Drawing.Point(80, 2);
            this.ctlFillColor.Name = "ctlFillColor";
            this.ctlFillColor.Size = new System.Drawing.Size(20, 20);
            this.ctlFillColor.TabIndex = 1;
            this.ctlFillColor.TabStop = false;
            this.ctlFillColor.UseVisualStyleBackColor = true;
            this.ctlFillColor.ChangeColorEvent += new System.EventHandler<System.EventArgs>(this.ctlFillColor_ChangeColorEvent);
            // 
            // cmdFilledOnOff
            // 
            this.cmdFilledOnOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFilledOnOff.Icon")));
            this.cmdFilledOnOff.Name = "cmdFilledOnOff";
            this.cmdFilledOnOff.UserData = "Res_FilledOnOff";
            this.cmdFilledOnOff.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdFilledOnOff.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdFilledOnOff_Click);
            // 
            // cmdDisplayGrid
            // 
            this.cmdDisplayGrid.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDisplayGrid.Icon")));
            this.cmdDisplayGrid.Name = "cmdDisplayGrid";
            this.cmdDisplayGrid.UserData = "Res_Grid";
            this.cmdDisplayGrid.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdDisplayGrid.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdDisplayGrid_Click);
            // 
            // cmdFitDisplay
            // 
            this.cmdFitDisplay.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFitDisplay.Icon")));
            this.cmdFitDisplay.Name = "cmdFitDisplay";
            this.cmdFitDisplay.UserData = "Res_FitDisplay";
            this.cmdFitDisplay.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdFitDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdFitDisplay_Click);
            // 
            // cmdFontSetting
            // 
            this.cmdFontSetting.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFontSetting.Icon")));
            this.cmdFontSetting.Name = "cmdFontSetting";
            this.cmdFontSetting.UserData = "Res_FontSetting";
            this.cmdFontSetting.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdFontSetting.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdFontSetting_Click);
            // 
            // clkColumnList
            // 
            this.clkColumnList.Command = this.btnColumnList;
            // 
            // clkDisplayGrid
            // 
            this.clkDisplayGrid.Command = this.cmdDisplayGrid;
            this.clkDisplayGrid.Delimiter = true;
            this.clkDisplayGrid.SortOrder = 1;
            // 
            // clkFilledOnOff
            // 
            this.clkFilledOnOff.Command = this.cmdFilledOnOff;
            this.clkFilledOnOff.Delimiter = true;
            this.clkFilledOnOff.SortOrder = 2;
            this.clkFilledOnOff.Text = "新規コマンド";
            // 
            // clkFillColor
            // 
            this.clkFillColor.Command = this.cctFillColor;
            this.clkFillColor.SortOrder = 3;
            this.clkFillColor.Text = "塗りつぶし色";
            // 
            // clkFontSetting
            // 
            this.clkFontSetting.Command = this.cmdFontSetting;
            this.clkFontSetting.Delimiter = true;
            this.clkFontSetting.SortOrder = 4;
            // 
            // clkFitDisplay
            // 
            this.clkFitDisplay.Command = this.cmdFitDisplay;
            this.clkFitDisplay.Delimiter = true;
            this.clkFitDisplay.SortOrder = 5;
            // 
            // clkDisplayEdit
            // 
            this.clkDisplayEdit.Command = this.cmdDisplayEdit;
            this.clkDisplayEdit.Delimiter = true;
            this.clkDisplayEdit.SortOrder = 6;
            // 
            // FrameCollationResultToolbar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbCalcResult);
            this.Name = "FrameCollationResultToolbar";
            this.ctbCalcResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdCalcResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private C1.Win.C1Command.C1ToolBar ctbCalcResult;
        private C1.Win.C1Command.C1CommandHolder chdCalcResult;
        private C1.Win.C1Command.C1CommandLink clkColumnList;
        private C1.Win.C1Command.C1Command btnColumnList;
        private C1.Win.C1Command.C1CommandLink clkFontSetting;
        private C1.Win.C1Command.C1Command cmdDisplayEdit;
        private C1.Win.C1Command.C1CommandLink clkDisplayEdit;
        private SysCond.MultiLanguage.Component.ToolBar.ToolBarColor ctlFillColor;
        private C1.Win.C1Command.C1CommandControl cctFillColor;
        private C1.Win.C1Command.C1Command cmdFilledOnOff;
        private C1.Win.C1Command.C1CommandLink clkFilledOnOff;
        private C1.Win.C1Command.C1CommandLink clkFillColor;
        private C1.Win.C1Command.C1Command cmdDisplayGrid;
        private C1.Win.C1Command.C1CommandLink clkDisplayGrid;
        private C1.Win.C1Command.C1Command cmdFitDisplay;
        private C1.Win.C1Command.C1CommandLink clkFitDisplay;
        private C1.Win.C1Command.C1Command cmdFontSetting;
    }
}
