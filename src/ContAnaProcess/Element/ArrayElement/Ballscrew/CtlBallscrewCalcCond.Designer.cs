namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
    partial class CtlBallscrewCalcCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlAbsoluteDisplayCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlAbsoluteDisplayCond();
            this.SuspendLayout();
            //
            // ctlAbsoluteDisplayCond
            //
            this.ctlAbsoluteDisplayCond.Location = new System.Drawing.Point(3, 3);
            this.ctlAbsoluteDisplayCond.Name = "ctlAbsoluteDisplayCond";
            this.ctlAbsoluteDisplayCond.Size = new System.Drawing.Size(413, 44);
            this.ctlAbsoluteDisplayCond.TabIndex = 0;
            //
            // CtlBallscrewCalcCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAbsoluteDisplayCond);
            this.Name = "CtlBallscrewCalcCond";
            this.Size = new System.Drawing.Size(419, 53);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlAbsoluteDisplayCond ctlAbsoluteDisplayCond;
    }
}
