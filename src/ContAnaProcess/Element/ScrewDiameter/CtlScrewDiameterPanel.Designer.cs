namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    partial class CtlScrewDiameterPanel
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlScrewDiameterCond = new CtlScrewDiameterCond();
            this.SuspendLayout();
            // 
            // ctlScrewDiameterCond
            // 
            this.ctlScrewDiameterCond.Location = new System.Drawing.Point(4, 4);
            this.ctlScrewDiameterCond.Name = "ctlScrewDiameterCond";
            this.ctlScrewDiameterCond.Size = new System.Drawing.Size(180, 339);
            this.ctlScrewDiameterCond.TabIndex = 0;
            // 
            // CtlScrewDiameterPanel
            // 
            this.Controls.Add(this.ctlScrewDiameterCond);
            this.Name = "CtlScrewDiameterPanel";
            this.ResumeLayout(false);
        }

        #endregion

        private CtlScrewDiameterCond ctlScrewDiameterCond;
    }
}
