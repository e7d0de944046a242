namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary>
    /// CtlCalcCollation
    /// </summary>
    partial class CtlCalcCollationCond
    {
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"></see> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.tlpCalcCollationCondSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblSymbol = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblActual = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.chkNominal = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalCheckBox();
            this.txtNominal = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblDeviation = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.txtUpper = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.txtLower = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.lblOverQuantity = new Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.tlpCalcCollationCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCalcCollationCondSingle
            // 
            this.tlpCalcCollationCondSingle.AutoSize = true;
            this.tlpCalcCollationCondSingle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCalcCollationCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpCalcCollationCondSingle.ColumnCount = 8;
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.78947F));
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblActual, 1, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.chkNominal, 2, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.txtNominal, 3, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblDeviation, 4, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.txtUpper, 5, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.txtLower, 6, 0);
            this.tlpCalcCollationCondSingle.Controls.Add(this.lblOverQuantity, 7, 0);
            this.tlpCalcCollationCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCalcCollationCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpCalcCollationCondSingle.Name = "tlpCalcCollationCondSingle";
            this.tlpCalcCollationCondSingle.RowCount = 1;
            this.tlpCalcCollationCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalcCollationCondSingle.Size = new System.Drawing.Size(910, 29);
            this.tlpCalcCollationCondSingle.TabIndex = 0;
            this.tlpCalcCollationCondSingle.TabStop = true;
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
            this.lblActual.Size = new System.Drawing.Size(122, 21);
            this.lblActual.TabIndex = 0;
            this.lblActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkNominal
            // 
            this.chkNominal.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkNominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkNominal.Location = new System.Drawing.Point(245, 4);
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
            this.txtNominal.Location = new System.Drawing.Point(276, 4);
            this.txtNominal.Name = "txtNominal";
            this.txtNominal.Size = new System.Drawing.Size(122, 21);
            this.txtNominal.TabIndex = 2;
            this.txtNominal.TabStop = false;
            this.txtNominal.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
            // 
            // lblDeviation
            // 
            this.lblDeviation.BackColor = System.Drawing.Color.White;
            this.lblDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviation.Location = new System.Drawing.Point(405, 4);
            this.lblDeviation.Margin = new System.Windows.Forms.Padding(3);
            this.lblDeviation.Name = "lblDeviation";
            this.lblDeviation.Size = new System.Drawing.Size(122, 21);
            this.lblDeviation.TabIndex = 3;
            this.lblDeviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUpper
            // 
            this.txtUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUpper.Location = new System.Drawing.Point(534, 4);
            this.txtUpper.Name = "txtUpper";
            this.txtUpper.Size = new System.Drawing.Size(122, 21);
            this.txtUpper.TabIndex = 4;
            this.txtUpper.TabStop = false;
            this.txtUpper.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
            this.txtUpper.Click += new System.EventHandler(this.txtUpper_Click);
            // 
            // txtLower
            // 
            this.txtLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLower.Location = new System.Drawing.Point(663, 4);
            this.txtLower.Name = "txtLower";
            this.txtLower.Size = new System.Drawing.Size(122, 21);
            this.txtLower.TabIndex = 5;
            this.txtLower.TabStop = false;
            this.txtLower.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
            this.txtLower.Click += new System.EventHandler(this.txtLower_Click);
            // 
            // lblOverQuantity
            // 
            this.lblOverQuantity.BackColor = System.Drawing.Color.White;
            this.lblOverQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOverQuantity.Location = new System.Drawing.Point(792, 4);
            this.lblOverQuantity.Margin = new System.Windows.Forms.Padding(3);
            this.lblOverQuantity.Name = "lblOverQuantity";
            this.lblOverQuantity.Size = new System.Drawing.Size(114, 21);
            this.lblOverQuantity.TabIndex = 6;
            this.lblOverQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtlCalcCollationCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpCalcCollationCondSingle);
            this.MinimumSize = new System.Drawing.Size(0, 29);
            this.Name = "CtlCalcCollationCond";
            this.Size = new System.Drawing.Size(910, 29);
            this.tlpCalcCollationCondSingle.ResumeLayout(false);
            this.tlpCalcCollationCondSingle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion コンポーネント デザイナで生成されたコード


        #region private Member

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// tlpCalcCollationCondSingle
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpCalcCollationCondSingle;

        /// <summary>
        /// txtNominal
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtNominal;

        /// <summary>
        /// chkNominal
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalCheckBox chkNominal;

        /// <summary>
        /// txtUpper
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase txtUpper;

        /// <summary>
        /// txtLower
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase txtLower;

        /// <summary>
        /// lblActual
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblActual;

        /// <summary>
        /// lblDeviation
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblDeviation;

        /// <summary>
        /// lblOverQuantity
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblOverQuantity;

        /// <summary>
        /// lblSymbol
        /// </summary>
        private Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        #endregion private Member
    }
}
