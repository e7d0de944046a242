namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle
{
    partial class CtlFormDataStyleCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tlpFormDataStyleSingle;
        private SysCond.MultiLanguage.Component.MLangLineTypeComboBox cboLineStyleLineType;
        private SysCond.MultiLanguage.Component.MLangLabel lblFormName;
        private SysCond.MultiLanguage.Component.MLangInputColor txtLineStyleColor;
        private SysCond.MultiLanguage.Component.MLangLineWidthComboBox cboWidthComboBox;
        private SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkRectVisible;
        private SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkPolarVisible;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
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
            this.tlpFormDataStyleSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblFormName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.cboWidthComboBox = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox();
            this.cboLineStyleLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox();
            this.txtLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.chkRectVisible = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.chkPolarVisible = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.tlpFormDataStyleSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFormDataStyleSingle
            // 
            this.tlpFormDataStyleSingle.AutoSize = true;
            this.tlpFormDataStyleSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpFormDataStyleSingle.ColumnCount = 6;
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpFormDataStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFormDataStyleSingle.Controls.Add(this.lblFormName, 0, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.cboWidthComboBox, 5, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.cboLineStyleLineType, 4, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.txtLineStyleColor, 3, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.chkRectVisible, 1, 0);
            this.tlpFormDataStyleSingle.Controls.Add(this.chkPolarVisible, 2, 0);
            this.tlpFormDataStyleSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpFormDataStyleSingle.Name = "tlpFormDataStyleSingle";
            this.tlpFormDataStyleSingle.RowCount = 1;
            this.tlpFormDataStyleSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFormDataStyleSingle.Size = new System.Drawing.Size(697, 28);
            this.tlpFormDataStyleSingle.TabIndex = 0;
            // 
            // lblFormName
            // 
            this.lblFormName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormName.Location = new System.Drawing.Point(4, 1);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.ResKey = "";
            this.lblFormName.Size = new System.Drawing.Size(134, 26);
            this.lblFormName.TabIndex = 0;
            this.lblFormName.Text = "LabelResKey";
            this.lblFormName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboWidthComboBox
            // 
            this.cboWidthComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWidthComboBox.Location = new System.Drawing.Point(564, 4);
            this.cboWidthComboBox.Name = "cboWidthComboBox";
            this.cboWidthComboBox.Size = new System.Drawing.Size(124, 20);
            this.cboWidthComboBox.TabIndex = 5;
            // 
            // cboLineStyleLineType
            // 
            this.cboLineStyleLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineStyleLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineStyleLineType.FormattingEnabled = true;
            this.cboLineStyleLineType.Location = new System.Drawing.Point(433, 4);
            this.cboLineStyleLineType.Name = "cboLineStyleLineType";
            this.cboLineStyleLineType.Size = new System.Drawing.Size(124, 20);
            this.cboLineStyleLineType.TabIndex = 4;
            // 
            // txtLineStyleColor
            // 
            this.txtLineStyleColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtLineStyleColor.Location = new System.Drawing.Point(352, 4);
            this.txtLineStyleColor.Name = "txtLineStyleColor";
            this.txtLineStyleColor.Size = new System.Drawing.Size(74, 20);
            this.txtLineStyleColor.TabIndex = 3;
            this.txtLineStyleColor.UseVisualStyleBackColor = false;
            // 
            // chkRectVisible
            // 
            this.chkRectVisible.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRectVisible.AutoSize = true;
            this.chkRectVisible.Location = new System.Drawing.Point(192, 7);
            this.chkRectVisible.Name = "chkRectVisible";
            this.chkRectVisible.Size = new System.Drawing.Size(15, 14);
            this.chkRectVisible.TabIndex = 1;
            this.chkRectVisible.UseVisualStyleBackColor = true;
            // 
            // chkPolarVisible
            // 
            this.chkPolarVisible.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkPolarVisible.AutoSize = true;
            this.chkPolarVisible.Location = new System.Drawing.Point(295, 7);
            this.chkPolarVisible.Name = "chkPolarVisible";
            this.chkPolarVisible.Size = new System.Drawing.Size(15, 14);
            this.chkPolarVisible.TabIndex = 2;
            this.chkPolarVisible.UseVisualStyleBackColor = true;
            // 
            // CtlFormDataStyleCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpFormDataStyleSingle);
            this.Name = "CtlFormDataStyleCond";
            this.Size = new System.Drawing.Size(697, 28);
            this.tlpFormDataStyleSingle.ResumeLayout(false);
            this.tlpFormDataStyleSingle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
