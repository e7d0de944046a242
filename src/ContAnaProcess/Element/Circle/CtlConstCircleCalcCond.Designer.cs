namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
    partial class CtlConstCircleCalcCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlAbnormalRemoveCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond();
            this.ctlMaxMinCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.CtlMaxMinCond();
            this.ctlAutoExpansionCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.CtlAutoExpansionCond();
            this.SuspendLayout();
            //
            // ctlAbnormalRemoveCond
            //
            this.ctlAbnormalRemoveCond.Location = new System.Drawing.Point(3, 3);
            this.ctlAbnormalRemoveCond.Name = "ctlAbnormalRemoveCond";
            this.ctlAbnormalRemoveCond.Size = new System.Drawing.Size(334, 88);
            this.ctlAbnormalRemoveCond.TabIndex = 0;
            //
            // ctlMaxMinCond
            //
            this.ctlMaxMinCond.Location = new System.Drawing.Point(3, 97);
            this.ctlMaxMinCond.Name = "ctlMaxMinCond";
            this.ctlMaxMinCond.Size = new System.Drawing.Size(334, 48);
            this.ctlMaxMinCond.TabIndex = 1;
            //
            // ctlAutoExpansionCond
            //
            this.ctlAutoExpansionCond.Location = new System.Drawing.Point(3, 151);
            this.ctlAutoExpansionCond.Name = "ctlAutoExpansionCond";
            this.ctlAutoExpansionCond.Size = new System.Drawing.Size(334, 91);
            this.ctlAutoExpansionCond.TabIndex = 2;
            //
            // CtlConstCircleCalcCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAbnormalRemoveCond);
            this.Controls.Add(this.ctlMaxMinCond);
            this.Controls.Add(this.ctlAutoExpansionCond);
            this.Name = "CtlConstCircleCalcCond";
            this.Size = new System.Drawing.Size(340, 248);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond ctlAbnormalRemoveCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.CtlMaxMinCond ctlMaxMinCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.CtlAutoExpansionCond ctlAutoExpansionCond;
    }
}
