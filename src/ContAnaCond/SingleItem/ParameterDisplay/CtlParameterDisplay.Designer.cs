namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterDisplay
{
    partial class CtlParameterDisplay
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
            this.tlpParameterCondSingle = new System.Windows.Forms.TableLayoutPanel();
            this.chkParameterVisibled = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpParameterCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpParameterCondSingle
            // 
            this.tlpParameterCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpParameterCondSingle.ColumnCount = 2;
            this.tlpParameterCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tlpParameterCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpParameterCondSingle.Controls.Add(this.chkParameterVisibled, 0, 0);
            this.tlpParameterCondSingle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpParameterCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpParameterCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpParameterCondSingle.Name = "tlpParameterCondSingle";
            this.tlpParameterCondSingle.RowCount = 1;
            this.tlpParameterCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpParameterCondSingle.Size = new System.Drawing.Size(219, 28);
            this.tlpParameterCondSingle.TabIndex = 0;
            // 
            // chkParameterVisibled
            // 
            this.chkParameterVisibled.AutoSize = true;
            this.chkParameterVisibled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkParameterVisibled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkParameterVisibled.Location = new System.Drawing.Point(149, 4);
            this.chkParameterVisibled.Name = "chkParameterVisibled";
            this.chkParameterVisibled.Size = new System.Drawing.Size(66, 20);
            this.chkParameterVisibled.TabIndex = 1;
            this.chkParameterVisibled.UseVisualStyleBackColor = true;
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
            // CtlParameterDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpParameterCondSingle);
            this.Name = "CtlParameterDisplay";
            this.Size = new System.Drawing.Size(219, 28);
            this.tlpParameterCondSingle.ResumeLayout(false);
            this.tlpParameterCondSingle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpParameterCondSingle;
        private SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkParameterVisibled;


    }
}
