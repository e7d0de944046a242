namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCursorBand
{
    partial class CtlElementCursorBandCond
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
            this.ctlCursorBandCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand.CtlCursorBandCond();
            this.SuspendLayout();
            // 
            // ctlCursorBandCond
            // 
            this.ctlCursorBandCond.Location = new System.Drawing.Point(3, 3);
            this.ctlCursorBandCond.Name = "ctlCursorBandCond";
            this.ctlCursorBandCond.Size = new System.Drawing.Size(148, 105);
            this.ctlCursorBandCond.TabIndex = 0;
            // 
            // CtlElementCursorBandCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCursorBandCond);
            this.Name = "CtlElementCursorBandCond";
            this.Size = new System.Drawing.Size(159, 118);
            this.ResumeLayout(false);
        }

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand.CtlCursorBandCond ctlCursorBandCond;
    }
}
