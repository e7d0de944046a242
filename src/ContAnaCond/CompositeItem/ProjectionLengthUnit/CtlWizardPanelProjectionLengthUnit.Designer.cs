namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit
{
    partial class CtlWizardPanelProjectionLengthUnit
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

        private void InitializeComponent()
        {
            this.ctlLengthUnitRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit.CtlLengthUnitRadioButton();
            this.ctlProjectionMethodRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod.CtlProjectionMethodRadioButton();
            this.SuspendLayout();
            // 
            // ctlLengthUnitRadioButton
            // 
            this.ctlLengthUnitRadioButton.Location = new System.Drawing.Point(15, 173);
            this.ctlLengthUnitRadioButton.Name = "ctlLengthUnitRadioButton";
            this.ctlLengthUnitRadioButton.Size = new System.Drawing.Size(180, 66);
            this.ctlLengthUnitRadioButton.TabIndex = 3;
            // 
            // ctlProjectionMethodRadioButton
            // 
            this.ctlProjectionMethodRadioButton.Location = new System.Drawing.Point(15, 12);
            this.ctlProjectionMethodRadioButton.Name = "ctlProjectionMethodRadioButton";
            this.ctlProjectionMethodRadioButton.Size = new System.Drawing.Size(180, 154);
            this.ctlProjectionMethodRadioButton.TabIndex = 2;
            // 
            // CtlWizardPanelProjectionLengthUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlLengthUnitRadioButton);
            this.Controls.Add(this.ctlProjectionMethodRadioButton);
            this.Name = "CtlWizardPanelProjectionLengthUnit";
            this.Size = new System.Drawing.Size(219, 259);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit.CtlLengthUnitRadioButton ctlLengthUnitRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod.CtlProjectionMethodRadioButton ctlProjectionMethodRadioButton;
    }
}
