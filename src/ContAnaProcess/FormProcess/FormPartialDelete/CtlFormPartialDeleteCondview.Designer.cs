namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialDelete
{
    partial class CtlFormPartialDeleteCondview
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
            this.ctlPartialDeletePattern = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern.CtlPartialDeletePatternRadioButton();
            this.SuspendLayout();
            // 
            // ctlPartialDeletePattern
            // 
            this.ctlPartialDeletePattern.Location = new System.Drawing.Point(3, 3);
            this.ctlPartialDeletePattern.Name = "ctlPartialDeletePattern";
            this.ctlPartialDeletePattern.Size = new System.Drawing.Size(146, 67);
            this.ctlPartialDeletePattern.TabIndex = 0;
            this.ctlPartialDeletePattern.SelectedChanged += this.OnUpdateCondition;
            // 
            // CtlFormPartialDeleteCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPartialDeletePattern);
            this.Name = "CtlFormPartialDeleteCondview";
            this.Size = new System.Drawing.Size(155, 78);
            this.ResumeLayout(false);

        }

        #endregion

        private ContAna.ContAnaCond.SingleItem.PartialDeletePattern.CtlPartialDeletePatternRadioButton ctlPartialDeletePattern;
    }
}
