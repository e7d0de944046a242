namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CalcCollationArray
{
    partial class CtlCalcCollationArray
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
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.pnlDataArray = new System.Windows.Forms.Panel();
            this.tlpDataHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblActual = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblAbsoluteDisplay = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblNominal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblDeviation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblOverQuantity = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpDataHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.ResKey = "Res_Symbol";
            this.lblSymbol.Size = new System.Drawing.Size(105, 26);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDataArray
            // 
            this.pnlDataArray.AutoScroll = true;
            this.pnlDataArray.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataArray.Location = new System.Drawing.Point(0, 28);
            this.pnlDataArray.Name = "pnlDataArray";
            this.pnlDataArray.Size = new System.Drawing.Size(788, 392);
            this.pnlDataArray.TabIndex = 1;
            this.pnlDataArray.TabStop = true;
            // 
            // tlpDataHeader
            // 
            this.tlpDataHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDataHeader.ColumnCount = 8;
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
            this.tlpDataHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.78947F));
            this.tlpDataHeader.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpDataHeader.Controls.Add(this.lblActual, 1, 0);
            this.tlpDataHeader.Controls.Add(this.lblAbsoluteDisplay, 2, 0);
            this.tlpDataHeader.Controls.Add(this.lblNominal, 3, 0);
            this.tlpDataHeader.Controls.Add(this.lblDeviation, 4, 0);
            this.tlpDataHeader.Controls.Add(this.lblUpper, 5, 0);
            this.tlpDataHeader.Controls.Add(this.lblLower, 6, 0);
            this.tlpDataHeader.Controls.Add(this.lblOverQuantity, 7, 0);
            this.tlpDataHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpDataHeader.Location = new System.Drawing.Point(0, 0);
            this.tlpDataHeader.Name = "tlpDataHeader";
            this.tlpDataHeader.RowCount = 1;
            this.tlpDataHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataHeader.Size = new System.Drawing.Size(788, 28);
            this.tlpDataHeader.TabIndex = 0;
            // 
            // lblActual
            // 
            this.lblActual.AutoSize = true;
            this.lblActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActual.Location = new System.Drawing.Point(116, 1);
            this.lblActual.Name = "lblActual";
            this.lblActual.ResKey = "Res_MeasureValue";
            this.lblActual.Size = new System.Drawing.Size(101, 26);
            this.lblActual.TabIndex = 0;
            this.lblActual.Text = "実測値";
            this.lblActual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbsoluteDisplay
            // 
            this.lblAbsoluteDisplay.AutoSize = true;
            this.lblAbsoluteDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbsoluteDisplay.Location = new System.Drawing.Point(224, 1);
            this.lblAbsoluteDisplay.Name = "lblAbsoluteDisplay";
            this.lblAbsoluteDisplay.ResKey = "Res_AbsoluteDisplay";
            this.lblAbsoluteDisplay.Size = new System.Drawing.Size(24, 26);
            this.lblAbsoluteDisplay.TabIndex = 1;
            this.lblAbsoluteDisplay.Text = "|a|";
            this.lblAbsoluteDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNominal
            // 
            this.lblNominal.AutoSize = true;
            this.lblNominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNominal.Location = new System.Drawing.Point(255, 1);
            this.lblNominal.Name = "lblNominal";
            this.lblNominal.ResKey = "Res_DesignCollation";
            this.lblNominal.Size = new System.Drawing.Size(101, 26);
            this.lblNominal.TabIndex = 2;
            this.lblNominal.Text = "設計値";
            this.lblNominal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeviation
            // 
            this.lblDeviation.AutoSize = true;
            this.lblDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeviation.Location = new System.Drawing.Point(363, 1);
            this.lblDeviation.Name = "lblDeviation";
            this.lblDeviation.ResKey = "Res_Deviation";
            this.lblDeviation.Size = new System.Drawing.Size(101, 26);
            this.lblDeviation.TabIndex = 3;
            this.lblDeviation.Text = "偏差";
            this.lblDeviation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpper
            // 
            this.lblUpper.AutoSize = true;
            this.lblUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpper.Location = new System.Drawing.Point(471, 1);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.ResKey = "Res_Upper";
            this.lblUpper.Size = new System.Drawing.Size(101, 26);
            this.lblUpper.TabIndex = 4;
            this.lblUpper.Text = "上限許容差";
            this.lblUpper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLower
            // 
            this.lblLower.AutoSize = true;
            this.lblLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLower.Location = new System.Drawing.Point(579, 1);
            this.lblLower.Name = "lblLower";
            this.lblLower.ResKey = "Res_Lower";
            this.lblLower.Size = new System.Drawing.Size(101, 26);
            this.lblLower.TabIndex = 5;
            this.lblLower.Text = "下限許容差";
            this.lblLower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOverQuantity
            // 
            this.lblOverQuantity.AutoSize = true;
            this.lblOverQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOverQuantity.Location = new System.Drawing.Point(687, 1);
            this.lblOverQuantity.Name = "lblOverQuantity";
            this.lblOverQuantity.ResKey = "Res_OverAmount";
            this.lblOverQuantity.Size = new System.Drawing.Size(97, 26);
            this.lblOverQuantity.TabIndex = 6;
            this.lblOverQuantity.Text = "オーバー量";
            this.lblOverQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtlCalcCollationArray
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDataArray);
            this.Controls.Add(this.tlpDataHeader);
            this.Name = "CtlCalcCollationArray";
            this.Size = new System.Drawing.Size(788, 420);
            this.Resize += new System.EventHandler(this.CtlCalcCollationArray_Resize);
            this.tlpDataHeader.ResumeLayout(false);
            this.tlpDataHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDataHeader;
        private System.Windows.Forms.Panel pnlDataArray;
        private SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private SysCond.MultiLanguage.Component.MLangLabel lblActual;
        private SysCond.MultiLanguage.Component.MLangLabel lblNominal;
        private SysCond.MultiLanguage.Component.MLangLabel lblDeviation;
        private SysCond.MultiLanguage.Component.MLangLabel lblUpper;
        private SysCond.MultiLanguage.Component.MLangLabel lblLower;
        private SysCond.MultiLanguage.Component.MLangLabel lblOverQuantity;
        private SysCond.MultiLanguage.Component.MLangLabel lblAbsoluteDisplay;
    }
}
