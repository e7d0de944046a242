namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    partial class CtlCreatePolarAngleRangeCondview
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
            this.ctlAngleRange = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange.CtlAngleRange();
            this.SuspendLayout();
            // 
            // ctlAngleRange
            // 
            this.ctlAngleRange.Location = new System.Drawing.Point(3, 3);
            this.ctlAngleRange.Name = "ctlAngleRange";
            this.ctlAngleRange.Size = new System.Drawing.Size(241, 128);
            this.ctlAngleRange.TabIndex = 0;
            // 
            // CtlCreatePolarAngleRangeCondview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAngleRange);
            this.Name = "CtlCreatePolarAngleRangeCondview";
            this.Size = new System.Drawing.Size(248, 132);
            this.ResumeLayout(false);

        }

        #endregion

        private ContAnaCond.SingleItem.AngleRange.CtlAngleRange ctlAngleRange;
    }
}
