namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    partial class CtlInterpolationFileOutputRadioButton
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CtlInterpolationFileOutputRadioButton
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "CtlInterpolationFileOutputRadioButton";
            this.Size = new System.Drawing.Size(150, 130);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
