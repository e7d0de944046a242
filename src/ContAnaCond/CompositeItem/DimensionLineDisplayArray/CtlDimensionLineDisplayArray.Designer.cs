namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineDisplayArray
{
    partial class CtlDimensionLineDisplayArray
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
            this.tlpDimensionLineCondTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDimensionLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblAdditionMarkFront = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblAdditionMarkBack = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.pnlDimensionLineCondArray = new System.Windows.Forms.Panel();
            this.tlpDimensionLineCondTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDimensionLineCondTitle
            // 
            this.tlpDimensionLineCondTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDimensionLineCondTitle.ColumnCount = 4;
            this.tlpDimensionLineCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tlpDimensionLineCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpDimensionLineCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpDimensionLineCondTitle.Controls.Add(this.lblDimensionLineType, 1, 0);
            this.tlpDimensionLineCondTitle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpDimensionLineCondTitle.Controls.Add(this.lblAdditionMarkFront, 2, 0);
            this.tlpDimensionLineCondTitle.Controls.Add(this.lblAdditionMarkBack, 3, 0);
            this.tlpDimensionLineCondTitle.Location = new System.Drawing.Point(0, 0);
            this.tlpDimensionLineCondTitle.Name = "tlpDimensionLineCondTitle";
            this.tlpDimensionLineCondTitle.RowCount = 1;
            this.tlpDimensionLineCondTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDimensionLineCondTitle.Size = new System.Drawing.Size(678, 28);
            this.tlpDimensionLineCondTitle.TabIndex = 0;
            // 
            // lblDimensionLineType
            // 
            this.lblDimensionLineType.AutoSize = true;
            this.lblDimensionLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDimensionLineType.Location = new System.Drawing.Point(230, 1);
            this.lblDimensionLineType.Name = "lblDimensionLineType";
            this.lblDimensionLineType.ResKey = "Res_DimensionLineDisplay";
            this.lblDimensionLineType.Size = new System.Drawing.Size(102, 26);
            this.lblDimensionLineType.TabIndex = 5;
            this.lblDimensionLineType.Text = "寸法線表示";
            this.lblDimensionLineType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.ResKey = "Res_Symbol";
            this.lblSymbol.Size = new System.Drawing.Size(219, 26);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionMarkFront
            // 
            this.lblAdditionMarkFront.AutoSize = true;
            this.lblAdditionMarkFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionMarkFront.Location = new System.Drawing.Point(339, 1);
            this.lblAdditionMarkFront.Name = "lblAdditionMarkFront";
            this.lblAdditionMarkFront.ResKey = "Res_AdditionMarkFront";
            this.lblAdditionMarkFront.Size = new System.Drawing.Size(164, 26);
            this.lblAdditionMarkFront.TabIndex = 1;
            this.lblAdditionMarkFront.Text = "付加記号(前)";
            this.lblAdditionMarkFront.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionMarkBack
            // 
            this.lblAdditionMarkBack.AutoSize = true;
            this.lblAdditionMarkBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionMarkBack.Location = new System.Drawing.Point(510, 1);
            this.lblAdditionMarkBack.Name = "lblAdditionMarkBack";
            this.lblAdditionMarkBack.ResKey = "Res_AdditionMarkBack";
            this.lblAdditionMarkBack.Size = new System.Drawing.Size(164, 26);
            this.lblAdditionMarkBack.TabIndex = 2;
            this.lblAdditionMarkBack.Text = "付加記号(後)";
            this.lblAdditionMarkBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDimensionLineCondArray
            // 
            this.pnlDimensionLineCondArray.AutoScroll = true;
            this.pnlDimensionLineCondArray.Location = new System.Drawing.Point(0, 28);
            this.pnlDimensionLineCondArray.Name = "pnlDimensionLineCondArray";
            this.pnlDimensionLineCondArray.Size = new System.Drawing.Size(678, 392);
            this.pnlDimensionLineCondArray.TabIndex = 2;
            // 
            // CtlDimensionLineDisplayArray
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDimensionLineCondArray);
            this.Controls.Add(this.tlpDimensionLineCondTitle);
            this.Name = "CtlDimensionLineDisplayArray";
            this.Size = new System.Drawing.Size(678, 420);
            this.tlpDimensionLineCondTitle.ResumeLayout(false);
            this.tlpDimensionLineCondTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDimensionLineCondTitle;
        private System.Windows.Forms.Panel pnlDimensionLineCondArray;
        private SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private SysCond.MultiLanguage.Component.MLangLabel lblAdditionMarkFront;
        private SysCond.MultiLanguage.Component.MLangLabel lblAdditionMarkBack;
        private SysCond.MultiLanguage.Component.MLangLabel lblDimensionLineType;
    }
}
