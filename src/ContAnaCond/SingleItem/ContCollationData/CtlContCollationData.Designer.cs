namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContCollationData
{
    partial class CtlContCollationData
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
            this.grbTitle = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkContAnaFrame = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbTitle.SuspendLayout();
            this.SuspendLayout();
            //
            // grbTitle
            //
            this.grbTitle.Controls.Add(this.chkContAnaFrame);
            this.grbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbTitle.Location = new System.Drawing.Point(0, 0);
            this.grbTitle.Name = "grbTitle";
            this.grbTitle.ResKey = "Res_DesignValueData";
            this.grbTitle.Size = new System.Drawing.Size(310, 45);
            this.grbTitle.TabIndex = 0;
            this.grbTitle.TabStop = false;
            this.grbTitle.Text = "設計値データ";
            //
            // chkContAnaFrame
            //
            this.chkContAnaFrame.AutoSize = true;
            this.chkContAnaFrame.Location = new System.Drawing.Point(6, 18);
            this.chkContAnaFrame.Name = "chkContAnaFrame";
            this.chkContAnaFrame.ResKey = "Res_ContAnaFrame";
            this.chkContAnaFrame.Size = new System.Drawing.Size(84, 16);
            this.chkContAnaFrame.TabIndex = 0;
            this.chkContAnaFrame.Text = "輪郭解析枠";
            this.chkContAnaFrame.UseVisualStyleBackColor = true;
            //
            // CtlContCollationData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbTitle);
            this.Name = "CtlContCollationData";
            this.Size = new System.Drawing.Size(310, 45);
            this.grbTitle.ResumeLayout(false);
            this.grbTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbTitle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkContAnaFrame;
    }
}
