namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    partial class CtlFormDisplayCollationCond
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlFormDataCollationDiffLine = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond();
            this.ctlFormDataCollationLower = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond();
            this.ctlFormDataCollationUpper = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond();
            this.ctlFormDataCollationDiffDesign = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond();
            this.lblLineStyleWidthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.ctlFormDataCollationDiffCurb = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond();
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblFormNameItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.pnlFormDisplay = new System.Windows.Forms.Panel();
            this.grpDispPitch = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.cboDispPitch = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.CollationPitchComboBox();
            this.tlpTitle.SuspendLayout();
            this.pnlFormDisplay.SuspendLayout();
            this.grpDispPitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlFormDataCollationDiffLine
            // 
            this.ctlFormDataCollationDiffLine.LabelResKey = "Res_Deviation";
            this.ctlFormDataCollationDiffLine.Location = new System.Drawing.Point(0, 107);
            this.ctlFormDataCollationDiffLine.Name = "ctlFormDataCollationDiffLine";
            this.ctlFormDataCollationDiffLine.Size = new System.Drawing.Size(423, 28);
            this.ctlFormDataCollationDiffLine.TabIndex = 5;
            // 
            // ctlFormDataCollationLower
            // 
            this.ctlFormDataCollationLower.LabelResKey = "Res_Lower";
            this.ctlFormDataCollationLower.Location = new System.Drawing.Point(0, 81);
            this.ctlFormDataCollationLower.Name = "ctlFormDataCollationLower";
            this.ctlFormDataCollationLower.Size = new System.Drawing.Size(423, 28);
            this.ctlFormDataCollationLower.TabIndex = 4;
            // 
            // ctlFormDataCollationUpper
            // 
            this.ctlFormDataCollationUpper.LabelResKey = "Res_Upper";
            this.ctlFormDataCollationUpper.Location = new System.Drawing.Point(0, 54);
            this.ctlFormDataCollationUpper.Name = "ctlFormDataCollationUpper";
            this.ctlFormDataCollationUpper.Size = new System.Drawing.Size(423, 28);
            this.ctlFormDataCollationUpper.TabIndex = 3;
            // 
            // ctlFormDataCollationDiffDesign
            // 
            this.ctlFormDataCollationDiffDesign.LabelResKey = "Res_DesignValue";
            this.ctlFormDataCollationDiffDesign.Location = new System.Drawing.Point(0, 27);
            this.ctlFormDataCollationDiffDesign.Name = "ctlFormDataCollationDiffDesign";
            this.ctlFormDataCollationDiffDesign.Size = new System.Drawing.Size(423, 28);
            this.ctlFormDataCollationDiffDesign.TabIndex = 2;
            // 
            // lblLineStyleWidthType
            // 
            this.lblLineStyleWidthType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleWidthType.Location = new System.Drawing.Point(292, 1);
            this.lblLineStyleWidthType.Name = "lblLineStyleWidthType";
            this.lblLineStyleWidthType.ResKey = "Res_LineWidthType";
            this.lblLineStyleWidthType.Size = new System.Drawing.Size(127, 21);
            this.lblLineStyleWidthType.TabIndex = 5;
            this.lblLineStyleWidthType.Text = "線幅";
            this.lblLineStyleWidthType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleLineType
            // 
            this.lblLineStyleLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleLineType.Location = new System.Drawing.Point(211, 1);
            this.lblLineStyleLineType.Name = "lblLineStyleLineType";
            this.lblLineStyleLineType.ResKey = "Res_LineType";
            this.lblLineStyleLineType.Size = new System.Drawing.Size(74, 21);
            this.lblLineStyleLineType.TabIndex = 4;
            this.lblLineStyleLineType.Text = "線種";
            this.lblLineStyleLineType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleColor
            // 
            this.lblLineStyleColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleColor.Location = new System.Drawing.Point(120, 1);
            this.lblLineStyleColor.Name = "lblLineStyleColor";
            this.lblLineStyleColor.ResKey = "Res_DisplayColor";
            this.lblLineStyleColor.Size = new System.Drawing.Size(84, 21);
            this.lblLineStyleColor.TabIndex = 3;
            this.lblLineStyleColor.Text = "表示色";
            this.lblLineStyleColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlFormDataCollationDiffCurb
            // 
            this.ctlFormDataCollationDiffCurb.LabelResKey = "Res_MeasureValue";
            this.ctlFormDataCollationDiffCurb.Location = new System.Drawing.Point(0, 0);
            this.ctlFormDataCollationDiffCurb.Name = "ctlFormDataCollationDiffCurb";
            this.ctlFormDataCollationDiffCurb.Size = new System.Drawing.Size(423, 28);
            this.ctlFormDataCollationDiffCurb.TabIndex = 1;
            // 
            // tlpTitle
            // 
            this.tlpTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTitle.ColumnCount = 4;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpTitle.Controls.Add(this.lblLineStyleWidthType, 3, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleLineType, 2, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleColor, 1, 0);
            this.tlpTitle.Controls.Add(this.lblFormNameItem, 0, 0);
            this.tlpTitle.Location = new System.Drawing.Point(3, 3);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 1;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(423, 23);
            this.tlpTitle.TabIndex = 23;
            // 
            // lblFormNameItem
            // 
            this.lblFormNameItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormNameItem.Location = new System.Drawing.Point(4, 1);
            this.lblFormNameItem.Name = "lblFormNameItem";
            this.lblFormNameItem.ResKey = "Res_DisplayItem";
            this.lblFormNameItem.Size = new System.Drawing.Size(109, 21);
            this.lblFormNameItem.TabIndex = 0;
            this.lblFormNameItem.Text = "表示項目";
            this.lblFormNameItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFormDisplay
            // 
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataCollationDiffCurb);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataCollationDiffDesign);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataCollationUpper);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataCollationLower);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataCollationDiffLine);
            this.pnlFormDisplay.Location = new System.Drawing.Point(3, 26);
            this.pnlFormDisplay.Name = "pnlFormDisplay";
            this.pnlFormDisplay.Size = new System.Drawing.Size(432, 146);
            this.pnlFormDisplay.TabIndex = 25;
            // 
            // grpDispPitch
            // 
            this.grpDispPitch.Controls.Add(this.cboDispPitch);
            this.grpDispPitch.Location = new System.Drawing.Point(3, 178);
            this.grpDispPitch.Name = "grpDispPitch";
            this.grpDispPitch.ResKey = "Res_DesignDispPitch";
            this.grpDispPitch.Size = new System.Drawing.Size(222, 50);
            this.grpDispPitch.TabIndex = 26;
            this.grpDispPitch.TabStop = false;
            this.grpDispPitch.Text = "設計値の表示間隔";
            // 
            // cboDispPitch
            // 
            this.cboDispPitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispPitch.FormattingEnabled = true;
            this.cboDispPitch.Location = new System.Drawing.Point(7, 19);
            this.cboDispPitch.Name = "cboDispPitch";
            this.cboDispPitch.Size = new System.Drawing.Size(154, 20);
            this.cboDispPitch.TabIndex = 0;
            // 
            // CtlFormDisplayCollationCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.grpDispPitch);
            this.Controls.Add(this.pnlFormDisplay);
            this.Controls.Add(this.tlpTitle);
            this.Name = "CtlFormDisplayCollationCond";
            this.Size = new System.Drawing.Size(443, 285);
            this.tlpTitle.ResumeLayout(false);
            this.pnlFormDisplay.ResumeLayout(false);
            this.grpDispPitch.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond ctlFormDataCollationDiffLine;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond ctlFormDataCollationLower;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond ctlFormDataCollationUpper;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond ctlFormDataCollationDiffDesign;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineStyleWidthType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineStyleLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineStyleColor;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation.CtlFormDataCollationCond ctlFormDataCollationDiffCurb;
        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblFormNameItem;
        private System.Windows.Forms.Panel pnlFormDisplay;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpDispPitch;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.CollationPitchComboBox cboDispPitch;
    }
}
