namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection
{
    partial class CtlElementLeadAngleProjectionCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlLeadAngleProjectionCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection.CtlLeadAngleProjectionCond();
            this.SuspendLayout();
            //
            // ctlLeadAngleProjectionCond
            //
            this.ctlLeadAngleProjectionCond.Location = new System.Drawing.Point(3, 3);
            this.ctlLeadAngleProjectionCond.Name = "ctlLeadAngleProjectionCond";
            this.ctlLeadAngleProjectionCond.Size = new System.Drawing.Size(408, 246);
            this.ctlLeadAngleProjectionCond.TabIndex = 0;
            //
            // CtlElementLeadAngleProjectionCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlLeadAngleProjectionCond);
            this.Name = "CtlElementLeadAngleProjectionCond";
            this.Size = new System.Drawing.Size(414, 255);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection.CtlLeadAngleProjectionCond ctlLeadAngleProjectionCond;
    }
}
