namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    partial class CtlCreatePolarCond
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFilterType = new System.Windows.Forms.Panel();
            this.ctlLambdaSFilterCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter.CtlLambdaSFilterCond();
            this.ctlSmoothingPolarCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar.CtlSmoothingPolarCond();
            this.ctlFilterType = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.pnlFilterType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilterType
            // 
            this.pnlFilterType.Controls.Add(this.ctlLambdaSFilterCond);
            this.pnlFilterType.Controls.Add(this.ctlSmoothingPolarCond);
            this.pnlFilterType.Location = new System.Drawing.Point( 3, 51);
            this.pnlFilterType.Name = "pnlFilterType";
            this.pnlFilterType.Size = new System.Drawing.Size(782, 280);
            this.pnlFilterType.TabIndex = 1;
            // 
            // ctlLambdaSFilterCond
            // 
            this.ctlLambdaSFilterCond.Location = new System.Drawing.Point( 3, 0);
            this.ctlLambdaSFilterCond.Name = "ctlLambdaSFilterCond";
            this.ctlLambdaSFilterCond.Size = new System.Drawing.Size(166, 274);
            this.ctlLambdaSFilterCond.TabIndex = 1;
            this.ctlLambdaSFilterCond.Visible = false;
            // 
            // ctlSmoothingPolarCond
            // 
            this.ctlSmoothingPolarCond.Location = new System.Drawing.Point( 0, 0);
            this.ctlSmoothingPolarCond.Name = "ctlSmoothingPolarCond";
            this.ctlSmoothingPolarCond.Size = new System.Drawing.Size(166, 259);
            this.ctlSmoothingPolarCond.TabIndex = 0;
            // 
            // ctlFilterType
            // 
            this.ctlFilterType.AutoSize = true;
            this.ctlFilterType.LabelResKey = "Res_FilterKind";
            this.ctlFilterType.LabelText = "**[1]Res_FilterKind**";
            this.ctlFilterType.Location = new System.Drawing.Point( 3, 3);
            this.ctlFilterType.Name = "ctlFilterType";
            this.ctlFilterType.Size = new System.Drawing.Size(153, 32);
            this.ctlFilterType.TabIndex = 0;
            this.ctlFilterType.SelectedIndexChanged += new System.EventHandler<System.EventArgs>(this.ctlFilterType_SelectedIndexChanged);
            // 
            // CtlCreatePolarCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlFilterType);
            this.Controls.Add(this.ctlFilterType);
            this.Name = "CtlCreatePolarCond";
            this.Size = new System.Drawing.Size(788, 344);
            this.pnlFilterType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlFilterType;
        private System.Windows.Forms.Panel pnlFilterType;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar.CtlSmoothingPolarCond ctlSmoothingPolarCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter.CtlLambdaSFilterCond ctlLambdaSFilterCond;
    }
}
