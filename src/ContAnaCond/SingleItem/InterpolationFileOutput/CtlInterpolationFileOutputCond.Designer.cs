namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    partial class CtlInterpolationFileOutputCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbInterpolation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckDoubleX = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckDoubleZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlInterpolationFileOutputRadioButton = new CtlInterpolationFileOutputRadioButton();
            this.grbInterpolation.SuspendLayout();
            this.SuspendLayout();
            //
            // grbInterpolation
            //
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleX);
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleZ);
            this.grbInterpolation.Controls.Add(this.ctlInterpolationFileOutputRadioButton);
            this.grbInterpolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInterpolation.Location = new System.Drawing.Point(0, 0);
            this.grbInterpolation.Name = "grbInterpolation";
            this.grbInterpolation.ResKey = "Res_Interpolation";
            this.grbInterpolation.Size = new System.Drawing.Size(180, 204);
            this.grbInterpolation.TabIndex = 0;
            this.grbInterpolation.TabStop = false;
            this.grbInterpolation.Text = "補間方法";
            //
            // ctlCheckDoubleX
            //
            this.ctlCheckDoubleX.CalculatorResKey = "Res_X";
            this.ctlCheckDoubleX.LabelResKey = "Res_X";
            this.ctlCheckDoubleX.LabelText = "X";
            this.ctlCheckDoubleX.Location = new System.Drawing.Point(9, 120);
            this.ctlCheckDoubleX.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleX.Name = "ctlCheckDoubleX";
            this.ctlCheckDoubleX.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleX.TabIndex = 1;
            this.ctlCheckDoubleX.TabStop = false;
            this.ctlCheckDoubleX.Visible = false;
            //
            // ctlCheckDoubleZ
            //
            this.ctlCheckDoubleZ.CalculatorResKey = "Res_Z";
            this.ctlCheckDoubleZ.LabelResKey = "Res_Z";
            this.ctlCheckDoubleZ.LabelText = "Z";
            this.ctlCheckDoubleZ.Location = new System.Drawing.Point(9, 158);
            this.ctlCheckDoubleZ.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleZ.Name = "ctlCheckDoubleZ";
            this.ctlCheckDoubleZ.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleZ.TabIndex = 2;
            this.ctlCheckDoubleZ.TabStop = false;
            this.ctlCheckDoubleZ.Visible = false;
            //
            // ctlInterpolationFileOutputRadioButton
            //
            this.ctlInterpolationFileOutputRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlInterpolationFileOutputRadioButton.Location = new System.Drawing.Point(3, 15);
            this.ctlInterpolationFileOutputRadioButton.Name = "ctlInterpolationFileOutputRadioButton";
            this.ctlInterpolationFileOutputRadioButton.Size = new System.Drawing.Size(174, 105);
            this.ctlInterpolationFileOutputRadioButton.TabIndex = 0;
            this.ctlInterpolationFileOutputRadioButton.SelectedChanged += new System.EventHandler(this.ctlInterpolationFileOutputRadioButton_SelectedChanged);
            //
            // CtlInterpolationFileOutputCond
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbInterpolation);
            this.Name = "CtlInterpolationFileOutputCond";
            this.Size = new System.Drawing.Size(180, 204);
            this.grbInterpolation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbInterpolation;
        private CtlInterpolationFileOutputRadioButton ctlInterpolationFileOutputRadioButton;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleX;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleZ;
    }
}
