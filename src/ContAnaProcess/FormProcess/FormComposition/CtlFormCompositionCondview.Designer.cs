namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition
{
    partial class CtlFormCompositionCondview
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
            this.ctlFormDataNumber = new ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond();
            this.ctlPatternType = new ContAnaCond.SingleItem.FormCompositionPattern.CtlFormCompositionRadioButton();
            this.SuspendLayout();
            // 
            // ctlFormDataNumber
            // 
            this.ctlFormDataNumber.LabelResKey = "Res_CompositionTargetForm";
            this.ctlFormDataNumber.Location = new System.Drawing.Point(10, 3);
            this.ctlFormDataNumber.Name = "ctlFormDataNumber";
            this.ctlFormDataNumber.Size = new System.Drawing.Size(140, 38);
            this.ctlFormDataNumber.TabIndex = 0;
            this.ctlFormDataNumber.ChangeSelectedIndexEvent += this.OnUpdateCondition;
            // 
            // ctlPatternType
            // 
            this.ctlPatternType.Location = new System.Drawing.Point(10, 47);
            this.ctlPatternType.Name = "ctlPatternType";
            this.ctlPatternType.Size = new System.Drawing.Size(140, 142);
            this.ctlPatternType.TabIndex = 1;
            this.ctlPatternType.SelectedChanged += this.OnUpdateCondition;
            // 
            // CtlFormCompositionCondview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPatternType);
            this.Controls.Add(this.ctlFormDataNumber);
            this.Name = "CtlFormCompositionCondview";
            this.Size = new System.Drawing.Size(160, 192);
            this.ResumeLayout(false);

        }

        #endregion

        private ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond ctlFormDataNumber;
        private ContAnaCond.SingleItem.FormCompositionPattern.CtlFormCompositionRadioButton ctlPatternType;

    }
}
