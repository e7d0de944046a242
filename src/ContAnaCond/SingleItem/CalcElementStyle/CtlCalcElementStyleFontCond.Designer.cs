using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    partial class CtlCalcElementStyleFontCond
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
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.lblFontName = new System.Windows.Forms.Label();
            this.tlpCalcElementStyleSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCalcElementStyleSingle
            // 
            this.tlpCalcElementStyleSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpCalcElementStyleSingle.ColumnCount = 4;
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpCalcElementStyleSingle.Controls.Add(this.lblFontSize, 3, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.lblShapeName, 0, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.txtLineStyleColor, 1, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.lblFontName, 2, 0);
            this.tlpCalcElementStyleSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpCalcElementStyleSingle.Name = "tlpCalcElementStyleSingle";
            this.tlpCalcElementStyleSingle.RowCount = 1;
            this.tlpCalcElementStyleSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalcElementStyleSingle.Size = new System.Drawing.Size(531, 28);
            this.tlpCalcElementStyleSingle.TabIndex = 0;
            // 
            // lblFontSize
            // 
            this.lblFontSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFontSize.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontSize.Location = new System.Drawing.Point(387, 4);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(124, 19);
            this.lblFontSize.TabIndex = 3;
            this.lblFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFontSize.Click += new System.EventHandler(this.lblFontSize_Click);
            // 
            // lblShapeName
            // 
            this.lblShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblShapeName.Name = "lblShapeName";
            this.lblShapeName.ResKey = "";
            this.lblShapeName.Size = new System.Drawing.Size(164, 26);
            this.lblShapeName.TabIndex = 0;
            this.lblShapeName.Text = "LabelResKey";
            this.lblShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLineStyleColor
            // 
            this.txtLineStyleColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtLineStyleColor.Location = new System.Drawing.Point(175, 4);
            this.txtLineStyleColor.Name = "txtLineStyleColor";
            this.txtLineStyleColor.Size = new System.Drawing.Size(74, 19);
            this.txtLineStyleColor.TabIndex = 1;
            this.txtLineStyleColor.TabStop = false;
            this.txtLineStyleColor.UseVisualStyleBackColor = false;
            // 
            // lblFontName
            // 
            this.lblFontName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFontName.AutoEllipsis = true;
            this.lblFontName.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblFontName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontName.Location = new System.Drawing.Point(256, 4);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(124, 19);
            this.lblFontName.TabIndex = 2;
            this.lblFontName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFontName.Click += new System.EventHandler(this.lblFontName_Click);
            // 
            // CtlCalcElementStyleFontCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpCalcElementStyleSingle);
            this.Name = "CtlCalcElementStyleFontCond";
            this.Size = new System.Drawing.Size(531, 28);
            this.tlpCalcElementStyleSingle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpCalcElementStyleSingle;
        private MLangLabel lblShapeName;
        private MLangInputColor txtLineStyleColor;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.Label lblFontSize;
    }
}
