namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ThinOut
{
    partial class CtlThinOutCond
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
            this.grbThinOut = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlInputIntThinOutCount = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputIntLabel();
            this.chkThinOut = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbThinOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbThinOut
            // 
            this.grbThinOut.Controls.Add(this.ctlInputIntThinOutCount);
            this.grbThinOut.Controls.Add(this.chkThinOut);
            this.grbThinOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbThinOut.Location = new System.Drawing.Point(0, 0);
            this.grbThinOut.Name = "grbThinOut";
            this.grbThinOut.ResKey = "Res_ThinOut";
            this.grbThinOut.Size = new System.Drawing.Size(234, 98);
            this.grbThinOut.TabIndex = 0;
            this.grbThinOut.TabStop = false;
            this.grbThinOut.Text = "間引き";
            // 
            // ctlInputIntThinOutCount
            // 
            this.ctlInputIntThinOutCount.CalculatorResKey = "Res_ThinOutCount";
            this.ctlInputIntThinOutCount.Enabled = false;
            this.ctlInputIntThinOutCount.LabelResKey = "Res_ThinOutCount";
            this.ctlInputIntThinOutCount.LabelText = "間引き点数";
            this.ctlInputIntThinOutCount.Location = new System.Drawing.Point(6, 42);
            this.ctlInputIntThinOutCount.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputIntThinOutCount.Name = "ctlInputIntThinOutCount";
            this.ctlInputIntThinOutCount.Size = new System.Drawing.Size(215, 34);
            this.ctlInputIntThinOutCount.TabIndex = 1;
            this.ctlInputIntThinOutCount.TabStop = false;
            // 
            // chkThinOut
            // 
            this.chkThinOut.AutoSize = true;
            this.chkThinOut.Location = new System.Drawing.Point(6, 18);
            this.chkThinOut.Name = "chkThinOut";
            this.chkThinOut.ResKey = "Res_DoThinOut";
            this.chkThinOut.Size = new System.Drawing.Size(76, 16);
            this.chkThinOut.TabIndex = 0;
            this.chkThinOut.Text = "間引きする";
            this.chkThinOut.UseVisualStyleBackColor = true;
            this.chkThinOut.CheckedChanged += new System.EventHandler(this.chkThinOut_CheckedChanged);
            // 
            // CtlThinOutCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbThinOut);
            this.Name = "CtlThinOutCond";
            this.Size = new System.Drawing.Size(234, 98);
            this.grbThinOut.ResumeLayout(false);
            this.grbThinOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbThinOut;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkThinOut;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputIntLabel ctlInputIntThinOutCount;
    }
}
