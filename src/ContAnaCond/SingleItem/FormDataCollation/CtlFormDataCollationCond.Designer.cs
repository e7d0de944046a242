namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation
{
    partial class CtlFormDataCollationCond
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
            this.tlpFormDataStyleSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblFormName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.cboWidthComboBox = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox();
            this.cboLineStyleLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox();
            this.txtLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.tlpFormDataStyleSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFormDataStyleSingle
            // 
            this.tlpFormDataStyleSingle.AutoSize = true;
            this.tlpFormDataStyleSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpFormDataStyleSingle.ColumnCount = 4;
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpFormDataStyleSingle.Controls.Add(this.lblFormName, 0, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.cboWidthComboBox, 3, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.cboLineStyleLineType, 2, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.txtLineStyleColor, 1, 0);
            this.tlpFormDataStyleSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpFormDataStyleSingle.Name = "tlpFormDataStyleSingle";
            this.tlpFormDataStyleSingle.RowCount = 1;
            this.tlpFormDataStyleSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFormDataStyleSingle.Size = new System.Drawing.Size(423, 28);
            this.tlpFormDataStyleSingle.TabIndex = 0;
            // 
            // lblFormName
            // 
            this.lblFormName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormName.Location = new System.Drawing.Point(4, 1);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.ResKey = "";
            this.lblFormName.Size = new System.Drawing.Size(109, 26);
            this.lblFormName.TabIndex = 0;
            this.lblFormName.Text = "LabelResKey";
            this.lblFormName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboWidthComboBox
            // 
            this.cboWidthComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWidthComboBox.Location = new System.Drawing.Point(292, 4);
            this.cboWidthComboBox.Name = "cboWidthComboBox";
            this.cboWidthComboBox.Size = new System.Drawing.Size(127, 20);
            this.cboWidthComboBox.TabIndex = 5;
            // 
            // cboLineStyleLineType
            // 
            this.cboLineStyleLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineStyleLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineStyleLineType.FormattingEnabled = true;
            this.cboLineStyleLineType.Location = new System.Drawing.Point(211, 4);
            this.cboLineStyleLineType.Name = "cboLineStyleLineType";
            this.cboLineStyleLineType.Size = new System.Drawing.Size(74, 20);
            this.cboLineStyleLineType.TabIndex = 4;
            // 
            // txtLineStyleColor
            // 
            this.txtLineStyleColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtLineStyleColor.Location = new System.Drawing.Point(120, 4);
            this.txtLineStyleColor.Name = "txtLineStyleColor";
            this.txtLineStyleColor.Size = new System.Drawing.Size(84, 20);
            this.txtLineStyleColor.TabIndex = 3;
            this.txtLineStyleColor.UseVisualStyleBackColor = false;
            // 
            // CtlFormDataCollationCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpFormDataStyleSingle);
            this.Name = "CtlFormDataCollationCond";
            this.Size = new System.Drawing.Size(423, 27);
            this.tlpFormDataStyleSingle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpFormDataStyleSingle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox cboLineStyleLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblFormName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor txtLineStyleColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox cboWidthComboBox;
    }
}
