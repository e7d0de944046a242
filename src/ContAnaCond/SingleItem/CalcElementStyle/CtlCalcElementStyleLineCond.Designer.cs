using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    partial class CtlCalcElementStyleLineCond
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
            this.tlpCalcElementStyleSingle = new System.Windows.Forms.TableLayoutPanel();
            this.cboLineStyleLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox();
            this.lblShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.cboLineWidthComboBox = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox();
            this.tlpCalcElementStyleSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCalcElementStyleSingle
            // 
            this.tlpCalcElementStyleSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpCalcElementStyleSingle.ColumnCount = 4;
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpCalcElementStyleSingle.Controls.Add(this.cboLineStyleLineType, 2, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.lblShapeName, 0, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.txtLineStyleColor, 1, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.cboLineWidthComboBox, 3, 0);
            this.tlpCalcElementStyleSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpCalcElementStyleSingle.Name = "tlpCalcElementStyleSingle";
            this.tlpCalcElementStyleSingle.RowCount = 1;
            this.tlpCalcElementStyleSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalcElementStyleSingle.Size = new System.Drawing.Size(586, 28);
            this.tlpCalcElementStyleSingle.TabIndex = 0;
            // 
            // cboLineStyleLineType
            // 
            this.cboLineStyleLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineStyleLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineStyleLineType.FormattingEnabled = true;
            this.cboLineStyleLineType.Location = new System.Drawing.Point(306, 4);
            this.cboLineStyleLineType.Name = "cboLineStyleLineType";
            this.cboLineStyleLineType.Size = new System.Drawing.Size(124, 23);
            this.cboLineStyleLineType.TabIndex = 2;
            // 
            // lblShapeName
            // 
            this.lblShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblShapeName.Name = "lblShapeName";
            this.lblShapeName.ResKey = "";
            this.lblShapeName.Size = new System.Drawing.Size(214, 26);
            this.lblShapeName.TabIndex = 0;
            this.lblShapeName.Text = "LabelResKey";
            this.lblShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLineStyleColor
            // 
            this.txtLineStyleColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtLineStyleColor.Location = new System.Drawing.Point(225, 4);
            this.txtLineStyleColor.Name = "txtLineStyleColor";
            this.txtLineStyleColor.Size = new System.Drawing.Size(74, 19);
            this.txtLineStyleColor.TabIndex = 1;
            this.txtLineStyleColor.TabStop = false;
            this.txtLineStyleColor.UseVisualStyleBackColor = false;
            // 
            // cboLineWidthComboBox
            // 
            this.cboLineWidthComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineWidthComboBox.Location = new System.Drawing.Point(437, 4);
            this.cboLineWidthComboBox.Name = "cboLineWidthComboBox";
            this.cboLineWidthComboBox.Size = new System.Drawing.Size(124, 23);
            this.cboLineWidthComboBox.TabIndex = 3;
            // 
            // CtlCalcElementStyleLineCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpCalcElementStyleSingle);
            this.Name = "CtlCalcElementStyleLineCond";
            this.Size = new System.Drawing.Size(531, 28);
            this.tlpCalcElementStyleSingle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpCalcElementStyleSingle;
        private MLangLineTypeComboBox cboLineStyleLineType;
        private MLangLabel lblShapeName;
        private MLangInputColor txtLineStyleColor;
        private MLangLineWidthComboBox cboLineWidthComboBox;
    }
}
