namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutput
{
    /// <summary>
    /// 補間ファイル出力条件コントロールクラス
    /// </summary>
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
            this.ctlType = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlX = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbInterpolation.SuspendLayout();
            this.SuspendLayout();
            //
            // grbInterpolation
            //
            this.grbInterpolation.Controls.Add(this.ctlType);
            this.grbInterpolation.Controls.Add(this.ctlX);
            this.grbInterpolation.Controls.Add(this.ctlZ);
            this.grbInterpolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInterpolation.Location = new System.Drawing.Point(0, 0);
            this.grbInterpolation.Name = "grbInterpolation";
            this.grbInterpolation.ResKey = "Res_Interpolation";
            this.grbInterpolation.Size = new System.Drawing.Size(212, 144);
            this.grbInterpolation.TabIndex = 0;
            this.grbInterpolation.TabStop = false;
            this.grbInterpolation.Text = "補間";
            //
            // ctlType
            //
            this.ctlType.LabelResKey = "Res_InterpolationType";
            this.ctlType.LabelText = "補間方法";
            this.ctlType.Location = new System.Drawing.Point(6, 18);
            this.ctlType.Name = "ctlType";
            this.ctlType.Size = new System.Drawing.Size(200, 34);
            this.ctlType.TabIndex = 0;
            this.ctlType.SelectedIndexChanged += new System.EventHandler(this.ctlType_SelectedIndexChanged);
            //
            // ctlX
            //
            this.ctlX.CalculatorResKey = "Res_X";
            this.ctlX.LabelResKey = "Res_X";
            this.ctlX.LabelText = "X";
            this.ctlX.Location = new System.Drawing.Point(6, 58);
            this.ctlX.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlX.Name = "ctlX";
            this.ctlX.Size = new System.Drawing.Size(200, 34);
            this.ctlX.TabStop = false;
            this.ctlX.TabIndex = 1;
            //
            // ctlZ
            //
            this.ctlZ.CalculatorResKey = "Res_Z";
            this.ctlZ.LabelResKey = "Res_Z";
            this.ctlZ.LabelText = "Z";
            this.ctlZ.Location = new System.Drawing.Point(6, 98);
            this.ctlZ.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlZ.Name = "ctlZ";
            this.ctlZ.Size = new System.Drawing.Size(200, 34);
            this.ctlZ.TabStop = false;
            this.ctlZ.TabIndex = 2;
            //
            // CtlInterpolationFileOutputCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbInterpolation);
            this.Name = "CtlInterpolationFileOutputCond";
            this.Size = new System.Drawing.Size(212, 144);
            this.grbInterpolation.ResumeLayout(false);
            this.grbInterpolation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbInterpolation;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlX;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlZ;
    }
}
