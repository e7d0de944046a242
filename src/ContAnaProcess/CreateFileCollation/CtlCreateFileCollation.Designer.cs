namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation
{
    partial class CtlCreateFileCollation
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlFileOutputSelect = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect();
            this.SuspendLayout();
            //
            // ctlFileOutputSelect
            //
            this.ctlFileOutputSelect.Location = new System.Drawing.Point(3, 3);
            this.ctlFileOutputSelect.Name = "ctlFileOutputSelect";
            this.ctlFileOutputSelect.Size = new System.Drawing.Size(310, 154);
            this.ctlFileOutputSelect.TabIndex = 0;
            //
            // CtlCreateFileCollation
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlFileOutputSelect);
            this.Name = "CtlCreateFileCollation";
            this.Size = new System.Drawing.Size(316, 163);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect ctlFileOutputSelect;
    }
}
