namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal
{
    /// <summary>
    /// 公称寸法条件コントロールクラス
    /// </summary>
    partial class CtlNominalCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbNominal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlPitch = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRadius = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbNominal.SuspendLayout();
            this.SuspendLayout();
            //
            // grbNominal
            //
            this.grbNominal.Controls.Add(this.ctlPitch);
            this.grbNominal.Controls.Add(this.ctlRadius);
            this.grbNominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbNominal.Location = new System.Drawing.Point(0, 0);
            this.grbNominal.Name = "grbNominal";
            this.grbNominal.ResKey = "Res_Nominal";
            this.grbNominal.Size = new System.Drawing.Size(140, 104);
            this.grbNominal.TabIndex = 0;
            this.grbNominal.TabStop = false;
            this.grbNominal.Text = "公称寸法";
            //
            // ctlPitch
            //
            this.ctlPitch.CalculatorResKey = "Res_Pitch";
            this.ctlPitch.LabelResKey = "Res_Pitch";
            this.ctlPitch.LabelText = "ピッチ";
            this.ctlPitch.Location = new System.Drawing.Point(6, 18);
            this.ctlPitch.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPitch.Name = "ctlPitch";
            this.ctlPitch.Size = new System.Drawing.Size(128, 34);
            this.ctlPitch.TabStop = false;
            this.ctlPitch.TabIndex = 0;
            //
            // ctlRadius
            //
            this.ctlRadius.CalculatorResKey = "Res_Radius";
            this.ctlRadius.LabelResKey = "Res_Radius";
            this.ctlRadius.LabelText = "半径";
            this.ctlRadius.Location = new System.Drawing.Point(6, 58);
            this.ctlRadius.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRadius.Name = "ctlRadius";
            this.ctlRadius.Size = new System.Drawing.Size(128, 34);
            this.ctlRadius.TabStop = false;
            this.ctlRadius.TabIndex = 1;
            //
            // CtlNominalCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbNominal);
            this.Name = "CtlNominalCond";
            this.Size = new System.Drawing.Size(140, 104);
            this.grbNominal.ResumeLayout(false);
            this.grbNominal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbNominal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPitch;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRadius;
    }
}
