namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio
{
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;

    public partial class CtlDistanceAndRatioCalcCond
    {
        private System.ComponentModel.IContainer components = null;

        private CtlLineGeometricRadioButton ctlLineGeometricRadioButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctlLineGeometricRadioButton = new CtlLineGeometricRadioButton();
            this.SuspendLayout();
            // 
            // ctlLineGeometricRadioButton
            // 
            this.ctlLineGeometricRadioButton.Location = new System.Drawing.Point(4, 4);
            this.ctlLineGeometricRadioButton.Name = "ctlLineGeometricRadioButton";
            this.ctlLineGeometricRadioButton.Size = new System.Drawing.Size(430, 69);
            this.ctlLineGeometricRadioButton.TabIndex = 0;
            // 
            // CtlDistanceAndRatioCalcCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlLineGeometricRadioButton);
            this.Name = "CtlDistanceAndRatioCalcCond";
            this.Size = new System.Drawing.Size(788, 313);
            this.ResumeLayout(false);
        }
    }
}
