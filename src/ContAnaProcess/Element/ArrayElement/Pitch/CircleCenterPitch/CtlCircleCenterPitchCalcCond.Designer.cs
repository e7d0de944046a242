namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch
{
    partial class CtlCircleCenterPitchCalcCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCircleGeometricRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric.CtlCircleGeometricRadioButton();
            this.ctlCircleCalcMethodRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CtlCircleCalcMethodRadioButton();
            this.ctlAbnormalRemoveCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond();
            this.SuspendLayout();
            //
            // ctlCircleGeometricRadioButton
            //
            this.ctlCircleGeometricRadioButton.Location = new System.Drawing.Point(3, 3);
            this.ctlCircleGeometricRadioButton.Name = "ctlCircleGeometricRadioButton";
            this.ctlCircleGeometricRadioButton.Size = new System.Drawing.Size(334, 86);
            this.ctlCircleGeometricRadioButton.TabIndex = 0;
            //
            // ctlCircleCalcMethodRadioButton
            //
            this.ctlCircleCalcMethodRadioButton.Location = new System.Drawing.Point(3, 95);
            this.ctlCircleCalcMethodRadioButton.Name = "ctlCircleCalcMethodRadioButton";
            this.ctlCircleCalcMethodRadioButton.Size = new System.Drawing.Size(334, 108);
            this.ctlCircleCalcMethodRadioButton.TabIndex = 1;
            //
            // ctlAbnormalRemoveCond
            //
            this.ctlAbnormalRemoveCond.Location = new System.Drawing.Point(3, 209);
            this.ctlAbnormalRemoveCond.Name = "ctlAbnormalRemoveCond";
            this.ctlAbnormalRemoveCond.Size = new System.Drawing.Size(334, 88);
            this.ctlAbnormalRemoveCond.TabIndex = 2;
            //
            // CtlCircleCenterPitchCalcCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCircleGeometricRadioButton);
            this.Controls.Add(this.ctlCircleCalcMethodRadioButton);
            this.Controls.Add(this.ctlAbnormalRemoveCond);
            this.Name = "CtlCircleCenterPitchCalcCond";
            this.Size = new System.Drawing.Size(340, 303);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric.CtlCircleGeometricRadioButton ctlCircleGeometricRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CtlCircleCalcMethodRadioButton ctlCircleCalcMethodRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond ctlAbnormalRemoveCond;
    }
}
