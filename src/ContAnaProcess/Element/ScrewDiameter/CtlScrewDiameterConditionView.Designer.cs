namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    partial class CtlScrewDiameterConditionView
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
            this.ctlFormDataNumber = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond();
            this.SuspendLayout();
            // 
            // ctlScrewDiameterCond
            // 
            this.ctlScrewDiameterCond.Location = new System.Drawing.Point(1, 46);
            this.ctlScrewDiameterCond.Name = "ctlScrewDiameterCond";
            this.ctlScrewDiameterCond.Size = new System.Drawing.Size(171, 295);
            this.ctlScrewDiameterCond.TabIndex = 2;
            this.ctlScrewDiameterCond.TabStop = false;
            this.ctlScrewDiameterCond.CondChangeEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlFormDataNumber
            // 
            this.ctlFormDataNumber.LabelResKey = "Res_ScrewDiamTargetForm";
            this.ctlFormDataNumber.Location = new System.Drawing.Point(5, 6);
            this.ctlFormDataNumber.Name = "ctlFormDataNumber";
            this.ctlFormDataNumber.Size = new System.Drawing.Size(140, 38);
            this.ctlFormDataNumber.TabIndex = 1;
            // 
            // CtlScrewDiameterConditionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlFormDataNumber);
            this.Controls.Add(this.ctlScrewDiameterCond);
            this.Name = "CtlScrewDiameterConditionView";
            this.Size = new System.Drawing.Size(177, 347);
            this.ResumeLayout(false);
        }

        #endregion

        private CtlScrewDiameterCond ctlScrewDiameterCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond ctlFormDataNumber;
    }
}
