namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    partial class CtlCreateFileFormPrintCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.ctlInterpolationFileOutputCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput.CtlInterpolationFileOutputCond();
            this.ctlFileOutputSelect = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect();
            this.SuspendLayout();
            // 
            // ctlInterpolationFileOutputCond
            // 
            this.ctlInterpolationFileOutputCond.Location = new System.Drawing.Point(4, 4);
            this.ctlInterpolationFileOutputCond.Name = "ctlInterpolationFileOutputCond";
            this.ctlInterpolationFileOutputCond.Size = new System.Drawing.Size(180, 204);
            this.ctlInterpolationFileOutputCond.TabIndex = 0;
            // 
            // ctlFileOutputSelect
            // 
            this.ctlFileOutputSelect.Location = new System.Drawing.Point(206, 4);
            this.ctlFileOutputSelect.Name = "ctlFileOutputSelect";
            this.ctlFileOutputSelect.Size = new System.Drawing.Size(391, 115);
            this.ctlFileOutputSelect.TabIndex = 1;
            // 
            // CtlCreateFileFormPrintCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlFileOutputSelect);
            this.Controls.Add(this.ctlInterpolationFileOutputCond);
            this.Name = "CtlCreateFileFormPrintCond";
            this.ResumeLayout(false);
        }

        #endregion

        private ContAnaCond.SingleItem.InterpolationFileOutput.CtlInterpolationFileOutputCond ctlInterpolationFileOutputCond;
        private ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect ctlFileOutputSelect;
    }
}
