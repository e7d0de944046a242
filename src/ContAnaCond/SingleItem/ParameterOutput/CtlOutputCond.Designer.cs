namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterOutput
{
    partial class CtlOutputCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.tlpOutputCondSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtParameterName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.chkDisplayFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.cboCollationType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.chkDimensionLineVisibled = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.cboDimensionLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.tlpOutputCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpOutputCondSingle
            // 
            this.tlpOutputCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpOutputCondSingle.ColumnCount = 6;
            this.tlpOutputCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.523809F));
            this.tlpOutputCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpOutputCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondSingle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpOutputCondSingle.Controls.Add(this.txtParameterName, 1, 0);
            this.tlpOutputCondSingle.Controls.Add(this.chkDisplayFlag, 2, 0);
            this.tlpOutputCondSingle.Controls.Add(this.cboCollationType, 3, 0);
            this.tlpOutputCondSingle.Controls.Add(this.chkDimensionLineVisibled, 4, 0);
            this.tlpOutputCondSingle.Controls.Add(this.cboDimensionLineType, 5, 0);
            this.tlpOutputCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOutputCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpOutputCondSingle.Name = "tlpOutputCondSingle";
            this.tlpOutputCondSingle.RowCount = 1;
            this.tlpOutputCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputCondSingle.Size = new System.Drawing.Size(768, 28);
            this.tlpOutputCondSingle.TabIndex = 0;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.ResKey = "";
            this.lblSymbol.Size = new System.Drawing.Size(138, 26);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtParameterName
            // 
            this.txtParameterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParameterName.Location = new System.Drawing.Point(149, 4);
            this.txtParameterName.Name = "txtParameterName";
            this.txtParameterName.Size = new System.Drawing.Size(138, 19);
            this.txtParameterName.TabIndex = 1;
            // 
            // chkDisplayFlag
            // 
            this.chkDisplayFlag.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDisplayFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDisplayFlag.Location = new System.Drawing.Point(294, 4);
            this.chkDisplayFlag.Name = "chkDisplayFlag";
            this.chkDisplayFlag.Size = new System.Drawing.Size(66, 20);
            this.chkDisplayFlag.TabIndex = 2;
            this.chkDisplayFlag.UseVisualStyleBackColor = true;
            // 
            // cboCollationType
            // 
            this.cboCollationType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCollationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCollationType.FormattingEnabled = true;
            this.cboCollationType.Location = new System.Drawing.Point(367, 4);
            this.cboCollationType.Name = "cboCollationType";
            this.cboCollationType.Size = new System.Drawing.Size(138, 20);
            this.cboCollationType.TabIndex = 3;
            this.cboCollationType.SelectedIndexChanged += new System.EventHandler(this.cboCollationType_SelectedIndexChanged);
            // 
            // chkDimensionLineVisibled
            // 
            this.chkDimensionLineVisibled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDimensionLineVisibled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDimensionLineVisibled.Location = new System.Drawing.Point(512, 4);
            this.chkDimensionLineVisibled.Name = "chkDimensionLineVisibled";
            this.chkDimensionLineVisibled.Size = new System.Drawing.Size(102, 20);
            this.chkDimensionLineVisibled.TabIndex = 4;
            this.chkDimensionLineVisibled.UseVisualStyleBackColor = true;
            this.chkDimensionLineVisibled.CheckedChanged += new System.EventHandler(this.chkDimensionLineVisibled_CheckedChanged);
            // 
            // cboDimensionLineType
            // 
            this.cboDimensionLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDimensionLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimensionLineType.FormattingEnabled = true;
            this.cboDimensionLineType.Location = new System.Drawing.Point(621, 4);
            this.cboDimensionLineType.Name = "cboDimensionLineType";
            this.cboDimensionLineType.Size = new System.Drawing.Size(143, 20);
            this.cboDimensionLineType.TabIndex = 5;
            // 
            // CtlOutputCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpOutputCondSingle);
            this.Name = "CtlOutputCond";
            this.Size = new System.Drawing.Size(768, 28);
            this.tlpOutputCondSingle.ResumeLayout(false);
            this.tlpOutputCondSingle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpOutputCondSingle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString txtParameterName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkDisplayFlag;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkDimensionLineVisibled;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox cboDimensionLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox cboCollationType;
    }
}
