namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    partial class CtlLineReferenceAxisCondview
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ctlLineReferenceAxisRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.CtlLineReferenceAxisRadioButton();
            this.SuspendLayout();
            // 
            // ctlLineReferenceAxisRadioButton
            // 
            this.ctlLineReferenceAxisRadioButton.Location = new System.Drawing.Point(3, 3);
            this.ctlLineReferenceAxisRadioButton.Name = "ctlLineReferenceAxisRadioButton";
            this.ctlLineReferenceAxisRadioButton.Size = new System.Drawing.Size(244, 103);
            this.ctlLineReferenceAxisRadioButton.TabIndex = 0;
            this.ctlLineReferenceAxisRadioButton.SelectedChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // CtlLineReferenceAxisCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlLineReferenceAxisRadioButton);
            this.Name = "CtlLineReferenceAxisCondview";
            this.Size = new System.Drawing.Size(250, 112);
            this.ResumeLayout(false);
        }

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis.CtlLineReferenceAxisRadioButton ctlLineReferenceAxisRadioButton;
    }
}
