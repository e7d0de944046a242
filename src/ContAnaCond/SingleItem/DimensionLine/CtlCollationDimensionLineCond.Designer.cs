namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLine
{
    partial class CtlCollationDimensionLineCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.tlpDimensionLineCondSingle = new System.Windows.Forms.TableLayoutPanel();
            this.cboDimensionLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.chkDimensionLineVisibled = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.txtAdditionFront = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.txtAdditionBack = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpDimensionLineCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDimensionLineCondSingle
            // 
            this.tlpDimensionLineCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDimensionLineCondSingle.ColumnCount = 5;
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.5F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.6F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.2F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.9F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.8F));
            this.tlpDimensionLineCondSingle.Controls.Add(this.cboDimensionLineType, 0, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.chkDimensionLineVisibled, 0, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.txtAdditionFront, 3, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.txtAdditionBack, 4, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpDimensionLineCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDimensionLineCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpDimensionLineCondSingle.Name = "tlpDimensionLineCondSingle";
            this.tlpDimensionLineCondSingle.RowCount = 1;
            this.tlpDimensionLineCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDimensionLineCondSingle.Size = new System.Drawing.Size(746, 28);
            this.tlpDimensionLineCondSingle.TabIndex = 0;
            // 
            // cboDimensionLineType
            // 
            this.cboDimensionLineType.CanResizeHeight = false;
            this.cboDimensionLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDimensionLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimensionLineType.FormattingEnabled = true;
            this.cboDimensionLineType.Location = new System.Drawing.Point(258, 4);
            this.cboDimensionLineType.Name = "cboDimensionLineType";
            this.cboDimensionLineType.Size = new System.Drawing.Size(143, 20);
            this.cboDimensionLineType.TabIndex = 6;
            // 
            // chkDimensionLineVisibled
            // 
            this.chkDimensionLineVisibled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDimensionLineVisibled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDimensionLineVisibled.Location = new System.Drawing.Point(149, 4);
            this.chkDimensionLineVisibled.Name = "chkDimensionLineVisibled";
            this.chkDimensionLineVisibled.Size = new System.Drawing.Size(102, 20);
            this.chkDimensionLineVisibled.TabIndex = 5;
            this.chkDimensionLineVisibled.UseVisualStyleBackColor = true;
            // 
            // txtAdditionFront
            // 
            this.txtAdditionFront.CanResizeHeight = false;
            this.txtAdditionFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdditionFront.Location = new System.Drawing.Point(408, 4);
            this.txtAdditionFront.Name = "txtAdditionFront";
            this.txtAdditionFront.Size = new System.Drawing.Size(163, 19);
            this.txtAdditionFront.TabIndex = 1;
            // 
            // txtAdditionBack
            // 
            this.txtAdditionBack.CanResizeHeight = false;
            this.txtAdditionBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdditionBack.Location = new System.Drawing.Point(578, 4);
            this.txtAdditionBack.Name = "txtAdditionBack";
            this.txtAdditionBack.Size = new System.Drawing.Size(164, 19);
            this.txtAdditionBack.TabIndex = 2;
            // 
            // lblSymbol
            // 
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.ResKey = "";
            this.lblSymbol.Size = new System.Drawing.Size(138, 26);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlCollationDimensionLineCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpDimensionLineCondSingle);
            this.Name = "CtlCollationDimensionLineCond";
            this.Size = new System.Drawing.Size(746, 28);
            this.tlpDimensionLineCondSingle.ResumeLayout(false);
            this.tlpDimensionLineCondSingle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDimensionLineCondSingle;
        private SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private SysCond.MultiLanguage.Component.MLangInputString txtAdditionFront;
        private SysCond.MultiLanguage.Component.MLangInputString txtAdditionBack;
        private SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkDimensionLineVisibled;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboDimensionLineType;
    }
}
