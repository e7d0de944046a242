namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
    partial class FrmToleranceTableSelecter
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCollationTolerance = new CtlToleranceTable();
            this.SuspendLayout();
            // 
            // ctlCollationTolerance
            // 
            this.ctlCollationTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlCollationTolerance.Location = new System.Drawing.Point(1, 3);
            this.ctlCollationTolerance.Name = "ctlCollationTolerance";
            this.ctlCollationTolerance.Size = new System.Drawing.Size(1017, 698);
            this.ctlCollationTolerance.TabIndex = 0;
            // 
            // FrmToleranceTableSelecter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Controls.Add(this.ctlCollationTolerance);
            this.HelpButtonVisible = true;
            this.Name = "FrmToleranceTableSelecter";
            this.OkButtonVisible = true;
            this.ResKey = "Res_Tolerance_Setting";
            this.Text = "FrmCollationToleranceTableSelecter";
            this.Controls.SetChildIndex(this.ctlCollationTolerance, 0);
            this.ResumeLayout(false);
        }
        #endregion

        private CtlToleranceTable ctlCollationTolerance;
    }
}
