namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    partial class CtlCalcCollationCondIndex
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
            this.tlpCalcCollationCondSingle = new System.Windows.Forms.TableLayoutPanel();
            this.cboIndex = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalComboBox();
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblActual = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.chkNominal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalCheckBox();
            this.txtNominal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblDeviation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblOverQuantity = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.tlpCalcCollationCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCalcCollationCondSingle
            // 
            this.tlpCalcCollationCondSingle.AutoSize = true;
            this.tlpCalcCollationCondSingle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCalcCollationCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpCalcCollationCondSingle.ColumnCount = 7;
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84282F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84282F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84282F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.68142F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.79013F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCalcCollationCondSingle.Controls.Add(this.cboIndex, 5, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblActual, 1, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.chkNominal, 2, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.txtNominal, 3, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblDeviation, 4, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblOverQuantity, 6, 0);
            this.tlpCalcCollationCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCalcCollationCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpCalcCollationCondSingle.Name = "tlpCalcCollationCondSingle";
            this.tlpCalcCollationCondSingle.RowCount = 1;
            this.tlpCalcCollationCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalcCollationCondSingle.Size = new System.Drawing.Size(974, 29);
            this.tlpCalcCollationCondSingle.TabIndex = 0;
            this.tlpCalcCollationCondSingle.TabStop = true;
            // 
            // cboIndex
            // 
            this.cboIndex.CanResizeHeight = false;
            this.cboIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndex.FormattingEnabled = true;
            this.cboIndex.Location = new System.Drawing.Point(564, 4);
            this.cboIndex.Name = "cboIndex";
            this.cboIndex.Size = new System.Drawing.Size(271, 20);
            this.cboIndex.TabIndex = 1;
            this.cboIndex.SelectedIndexChanged += new System.EventHandler(this.cboIndex_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.ResKey = "Res_Symbol";
            this.lblSymbol.Size = new System.Drawing.Size(105, 27);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActual
            // 
            this.lblActual.BackColor = System.Drawing.Color.White;
            this.lblActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActual.Location = new System.Drawing.Point(116, 4);
            this.lblActual.Margin = new System.Windows.Forms.Padding(3);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new System.Drawing.Size(132, 21);
            this.lblActual.TabIndex = 0;
            this.lblActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkNominal
            // 
            this.chkNominal.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkNominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkNominal.Location = new System.Drawing.Point(255, 4);
            this.chkNominal.Name = "chkNominal";
            this.chkNominal.Size = new System.Drawing.Size(24, 21);
            this.chkNominal.TabIndex = 1;
            this.chkNominal.UseVisualStyleBackColor = true;
            this.chkNominal.CheckedChanged += new System.EventHandler(this.chkNominal_CheckedChanged);
            // 
            // txtNominal
            // 
            this.txtNominal.CalculatorResKey = "Res_DesignCollation";
            this.txtNominal.CalculatorString = null;
            this.txtNominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNominal.Location = new System.Drawing.Point(286, 4);
            this.txtNominal.Name = "txtNominal";
            this.txtNominal.Size = new System.Drawing.Size(132, 21);
            this.txtNominal.TabIndex = 2;
            this.txtNominal.TabStop = false;
            this.txtNominal.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
            // 
            // lblDeviation
            // 
            this.lblDeviation.BackColor = System.Drawing.Color.White;
            this.lblDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviation.Location = new System.Drawing.Point(425, 4);
            this.lblDeviation.Margin = new System.Windows.Forms.Padding(3);
            this.lblDeviation.Name = "lblDeviation";
            this.lblDeviation.Size = new System.Drawing.Size(132, 21);
            this.lblDeviation.TabIndex = 3;
            this.lblDeviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOverQuantity
            // 
            this.lblOverQuantity.BackColor = System.Drawing.Color.White;
            this.lblOverQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOverQuantity.Location = new System.Drawing.Point(842, 4);
            this.lblOverQuantity.Margin = new System.Windows.Forms.Padding(3);
            this.lblOverQuantity.Name = "lblOverQuantity";
            this.lblOverQuantity.Size = new System.Drawing.Size(128, 21);
            this.lblOverQuantity.TabIndex = 6;
            this.lblOverQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtlCalcCollationCondIndex
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpCalcCollationCondSingle);
            this.MinimumSize = new System.Drawing.Size(0, 29);
            this.Name = "CtlCalcCollationCondIndex";
            this.Size = new System.Drawing.Size(974, 29);
            this.tlpCalcCollationCondSingle.ResumeLayout(false);
            this.tlpCalcCollationCondSingle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpCalcCollationCondSingle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtNominal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalCheckBox chkNominal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblActual;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblDeviation;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblOverQuantity;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalComboBox cboIndex;
    }
}
