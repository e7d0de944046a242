namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
    partial class FrmToleranceTableEditor
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCollationTolerance = new CtlToleranceTable();
            this.SuspendLayout();
            //
            // ctlCollationTolerance
            //
            this.ctlCollationTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlCollationTolerance.Location = new System.Drawing.Point(1, 3);
            this.ctlCollationTolerance.Name = "ctlCollationTolerance";
            this.ctlCollationTolerance.Size = new System.Drawing.Size(1017, 698);
            this.ctlCollationTolerance.TabIndex = 0;
            //
            // FrmToleranceTableEditor
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Controls.Add(this.ctlCollationTolerance);
            this.HelpButtonVisible = true;
            this.Name = "FrmToleranceTableEditor";
            this.OkButtonVisible = true;
            this.ResKey = "Res_Tolerance_Setting";
            this.Text = "FrmToleranceTableEditor";
            this.Controls.SetChildIndex(this.ctlCollationTolerance, 0);
            this.ResumeLayout(false);
        }
        #endregion

        private CtlToleranceTable ctlCollationTolerance;
    }
}
