namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContMeasureData
{
    partial class CtlContMeasureData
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
            this.chkMeasureInfoFrame = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkContAnaFrame = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbTitle.SuspendLayout();
            this.SuspendLayout();
            //
            // grbTitle
            //
            this.grbTitle.Controls.Add(this.chkMeasureInfoFrame);
            this.grbTitle.Controls.Add(this.chkContAnaFrame);
            this.grbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbTitle.Location = new System.Drawing.Point(0, 0);
            this.grbTitle.Name = "grbTitle";
            this.grbTitle.ResKey = "Res_DataMeasure";
            this.grbTitle.Size = new System.Drawing.Size(310, 70);
            this.grbTitle.TabIndex = 0;
            this.grbTitle.TabStop = false;
            this.grbTitle.Text = "測定データ";
            //
            // chkMeasureInfoFrame
            //
            this.chkMeasureInfoFrame.AutoSize = true;
            this.chkMeasureInfoFrame.Location = new System.Drawing.Point(6, 40);
            this.chkMeasureInfoFrame.Name = "chkMeasureInfoFrame";
            this.chkMeasureInfoFrame.ResKey = "Res_MeasureInfoFrame";
            this.chkMeasureInfoFrame.Size = new System.Drawing.Size(84, 16);
            this.chkMeasureInfoFrame.TabIndex = 1;
            this.chkMeasureInfoFrame.Text = "測定情報枠";
            this.chkMeasureInfoFrame.UseVisualStyleBackColor = true;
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
            // CtlContMeasureData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbTitle);
            this.Name = "CtlContMeasureData";
            this.Size = new System.Drawing.Size(310, 70);
            this.grbTitle.ResumeLayout(false);
            this.grbTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbTitle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkMeasureInfoFrame;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkContAnaFrame;
    }
}
