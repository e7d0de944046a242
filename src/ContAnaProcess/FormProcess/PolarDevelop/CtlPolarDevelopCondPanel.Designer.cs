namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    partial class CtlPolarDevelopCondPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkCenterPoint = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.ctlAngleRange = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange.CtlAngleRange();
            this.ctlHorizontalPolarRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar.CtlHorizontalPolarRadioButton();
            this.SuspendLayout();
            //
            // chkCenterPoint
            //
            this.chkCenterPoint.Location = new System.Drawing.Point(3, 3);
            this.chkCenterPoint.Name = "chkCenterPoint";
            this.chkCenterPoint.Size = new System.Drawing.Size(226, 19);
            this.chkCenterPoint.TabIndex = 0;
            this.chkCenterPoint.ResKey = "Res_SetDrawCenterPoint";
            this.chkCenterPoint.Text = "作図中心点を指定する";
            this.chkCenterPoint.UseVisualStyleBackColor = true;
            //
            // ctlAngleRange
            //
            this.ctlAngleRange.Location = new System.Drawing.Point(3, 28);
            this.ctlAngleRange.Name = "ctlAngleRange";
            this.ctlAngleRange.Size = new System.Drawing.Size(241, 128);
            this.ctlAngleRange.TabIndex = 1;
            //
            // ctlHorizontalPolarRadioButton
            //
            this.ctlHorizontalPolarRadioButton.Location = new System.Drawing.Point(3, 162);
            this.ctlHorizontalPolarRadioButton.Name = "ctlHorizontalPolarRadioButton";
            this.ctlHorizontalPolarRadioButton.Size = new System.Drawing.Size(241, 62);
            this.ctlHorizontalPolarRadioButton.TabIndex = 2;
            this.ctlHorizontalPolarRadioButton.VerticalEnabled = false;
            //
            // CtlPolarDevelopCondPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkCenterPoint);
            this.Controls.Add(this.ctlAngleRange);
            this.Controls.Add(this.ctlHorizontalPolarRadioButton);
            this.Name = "CtlPolarDevelopCondPanel";
            this.Size = new System.Drawing.Size(247, 230);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkCenterPoint;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange.CtlAngleRange ctlAngleRange;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar.CtlHorizontalPolarRadioButton ctlHorizontalPolarRadioButton;
    }
}
