namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference
{
    partial class CtlDifferenceCalcCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCoordAbsoluteDisplayCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlCoordAbsoluteDisplayCond();
            this.SuspendLayout();
            //
            // ctlCoordAbsoluteDisplayCond
            //
            this.ctlCoordAbsoluteDisplayCond.Location = new System.Drawing.Point(3, 3);
            this.ctlCoordAbsoluteDisplayCond.Name = "ctlCoordAbsoluteDisplayCond";
            this.ctlCoordAbsoluteDisplayCond.Size = new System.Drawing.Size(491, 44);
            this.ctlCoordAbsoluteDisplayCond.TabIndex = 0;
            //
            // CtlDifferenceCalcCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCoordAbsoluteDisplayCond);
            this.Name = "CtlDifferenceCalcCond";
            this.Size = new System.Drawing.Size(497, 53);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlCoordAbsoluteDisplayCond ctlCoordAbsoluteDisplayCond;
    }
}
