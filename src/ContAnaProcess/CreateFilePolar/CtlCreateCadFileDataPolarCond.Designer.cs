namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar
{
    partial class CtlCreateCadFileDataPolarCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlInterpolationFileOutputPolarCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.CtlInterpolationFileOutputPolarCond();
            this.ctlCadFileTypeRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType.CtlCadFileTypeRadioButton();
            this.ctlFileOutputSelect = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect();
            this.SuspendLayout();
            //
            // ctlInterpolationFileOutputPolarCond
            //
            this.ctlInterpolationFileOutputPolarCond.Location = new System.Drawing.Point(3, 3);
            this.ctlInterpolationFileOutputPolarCond.Name = "ctlInterpolationFileOutputPolarCond";
            this.ctlInterpolationFileOutputPolarCond.Size = new System.Drawing.Size(180, 204);
            this.ctlInterpolationFileOutputPolarCond.TabIndex = 0;
            //
            // ctlCadFileTypeRadioButton
            //
            this.ctlCadFileTypeRadioButton.Location = new System.Drawing.Point(3, 213);
            this.ctlCadFileTypeRadioButton.Name = "ctlCadFileTypeRadioButton";
            this.ctlCadFileTypeRadioButton.Size = new System.Drawing.Size(187, 110);
            this.ctlCadFileTypeRadioButton.TabIndex = 1;
            //
            // ctlFileOutputSelect
            //
            this.ctlFileOutputSelect.Location = new System.Drawing.Point(3, 329);
            this.ctlFileOutputSelect.Name = "ctlFileOutputSelect";
            this.ctlFileOutputSelect.Size = new System.Drawing.Size(310, 154);
            this.ctlFileOutputSelect.TabIndex = 2;
            //
            // CtlCreateCadFileDataPolarCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlInterpolationFileOutputPolarCond);
            this.Controls.Add(this.ctlCadFileTypeRadioButton);
            this.Controls.Add(this.ctlFileOutputSelect);
            this.Name = "CtlCreateCadFileDataPolarCond";
            this.Size = new System.Drawing.Size(316, 489);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.CtlInterpolationFileOutputPolarCond ctlInterpolationFileOutputPolarCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType.CtlCadFileTypeRadioButton ctlCadFileTypeRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect.CtlFileOutputSelect ctlFileOutputSelect;
    }
}
