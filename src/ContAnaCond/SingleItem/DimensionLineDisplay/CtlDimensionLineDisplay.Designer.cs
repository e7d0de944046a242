namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineDisplay
{
    partial class CtlDimensionLineDisplay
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.chkDimensionLineVisibled = new Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.txtAdditionFront = new Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.txtAdditionBack = new Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.lblSymbol = new Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpDimensionLineCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDimensionLineCondSingle
            // 
            this.tlpDimensionLineCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDimensionLineCondSingle.ColumnCount = 4;
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondSingle.Controls.Add(this.chkDimensionLineVisibled, 1, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.txtAdditionFront, 2, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.txtAdditionBack, 3, 0);
            this.tlpDimensionLineCondSingle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpDimensionLineCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDimensionLineCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpDimensionLineCondSingle.Name = "tlpDimensionLineCondSingle";
            this.tlpDimensionLineCondSingle.RowCount = 1;
            this.tlpDimensionLineCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDimensionLineCondSingle.Size = new System.Drawing.Size(678, 28);
            this.tlpDimensionLineCondSingle.TabIndex = 0;
            // 
            // chkDimensionLineVisibled
            // 
            this.chkDimensionLineVisibled.AutoSize = true;
            this.chkDimensionLineVisibled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDimensionLineVisibled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDimensionLineVisibled.Location = new System.Drawing.Point(230, 4);
            this.chkDimensionLineVisibled.Name = "chkDimensionLineVisibled";
            this.chkDimensionLineVisibled.Size = new System.Drawing.Size(102, 20);
            this.chkDimensionLineVisibled.TabIndex = 1;
            this.chkDimensionLineVisibled.UseVisualStyleBackColor = true;
            // 
            // txtAdditionFront
            // 
            this.txtAdditionFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdditionFront.Location = new System.Drawing.Point(339, 4);
            this.txtAdditionFront.Name = "txtAdditionFront";
            this.txtAdditionFront.Size = new System.Drawing.Size(164, 19);
            this.txtAdditionFront.TabIndex = 2;
            // 
            // txtAdditionBack
            // 
            this.txtAdditionBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdditionBack.Location = new System.Drawing.Point(510, 4);
            this.txtAdditionBack.Name = "txtAdditionBack";
            this.txtAdditionBack.Size = new System.Drawing.Size(164, 19);
            this.txtAdditionBack.TabIndex = 3;
            // 
            // lblSymbol
            // 
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";           
			this.lblSymbol.ResKey = "";
            this.lblSymbol.Size = new System.Drawing.Size(219, 26);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlDimensionLineDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpDimensionLineCondSingle);
            this.Name = "CtlDimensionLineDisplay";
            this.Size = new System.Drawing.Size(678, 28);
            this.tlpDimensionLineCondSingle.ResumeLayout(false);
            this.tlpDimensionLineCondSingle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDimensionLineCondSingle;
        private SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private SysCond.MultiLanguage.Component.MLangInputString txtAdditionFront;
        private SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkDimensionLineVisibled;
        private SysCond.MultiLanguage.Component.MLangInputString txtAdditionBack;
    }
}
