namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch
{
    partial class CtlLinePitchCalcCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlLineCalcMethodRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod.CtlLineCalcMethodRadioButton();
            this.ctlAbnormalRemoveCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond();
            this.ctlAbsoluteDisplayCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlAbsoluteDisplayCond();
            this.SuspendLayout();
            //
            // ctlLineCalcMethodRadioButton
            //
            this.ctlLineCalcMethodRadioButton.Location = new System.Drawing.Point(3, 3);
            this.ctlLineCalcMethodRadioButton.Name = "ctlLineCalcMethodRadioButton";
            this.ctlLineCalcMethodRadioButton.Size = new System.Drawing.Size(334, 66);
            this.ctlLineCalcMethodRadioButton.TabIndex = 0;
            //
            // ctlAbnormalRemoveCond
            //
            this.ctlAbnormalRemoveCond.Location = new System.Drawing.Point(3, 75);
            this.ctlAbnormalRemoveCond.Name = "ctlAbnormalRemoveCond";
            this.ctlAbnormalRemoveCond.Size = new System.Drawing.Size(334, 88);
            this.ctlAbnormalRemoveCond.TabIndex = 1;
            //
            // ctlAbsoluteDisplayCond
            //
            this.ctlAbsoluteDisplayCond.Location = new System.Drawing.Point(3, 169);
            this.ctlAbsoluteDisplayCond.Name = "ctlAbsoluteDisplayCond";
            this.ctlAbsoluteDisplayCond.Size = new System.Drawing.Size(413, 44);
            this.ctlAbsoluteDisplayCond.TabIndex = 2;
            //
            // CtlLinePitchCalcCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlLineCalcMethodRadioButton);
            this.Controls.Add(this.ctlAbnormalRemoveCond);
            this.Controls.Add(this.ctlAbsoluteDisplayCond);
            this.Name = "CtlLinePitchCalcCond";
            this.Size = new System.Drawing.Size(419, 219);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod.CtlLineCalcMethodRadioButton ctlLineCalcMethodRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond ctlAbnormalRemoveCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlAbsoluteDisplayCond ctlAbsoluteDisplayCond;
    }
}
