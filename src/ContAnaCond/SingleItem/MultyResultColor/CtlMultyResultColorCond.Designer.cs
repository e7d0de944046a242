namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MultyResultColor
{
    /// <summary>
    /// 複数結果表示色条件コントロールクラス
    /// </summary>
    partial class CtlMultyResultColorCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMultyResultColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.lblCandidacyColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.clrCandidacyColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.lblSelectedColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.clrSelectedColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.grbMultyResultColor.SuspendLayout();
            this.SuspendLayout();
            //
            // grbMultyResultColor
            //
            this.grbMultyResultColor.Controls.Add(this.lblCandidacyColor);
            this.grbMultyResultColor.Controls.Add(this.clrCandidacyColor);
            this.grbMultyResultColor.Controls.Add(this.lblSelectedColor);
            this.grbMultyResultColor.Controls.Add(this.clrSelectedColor);
            this.grbMultyResultColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMultyResultColor.Location = new System.Drawing.Point(0, 0);
            this.grbMultyResultColor.Name = "grbMultyResultColor";
            this.grbMultyResultColor.ResKey = "Res_MultyResultColor";
            this.grbMultyResultColor.Size = new System.Drawing.Size(180, 80);
            this.grbMultyResultColor.TabIndex = 0;
            this.grbMultyResultColor.TabStop = false;
            this.grbMultyResultColor.Text = "複数結果表示色";
            //
            // lblCandidacyColor
            //
            this.lblCandidacyColor.AutoSize = true;
            this.lblCandidacyColor.Location = new System.Drawing.Point(6, 22);
            this.lblCandidacyColor.Name = "lblCandidacyColor";
            this.lblCandidacyColor.ResKey = "Res_CandidacyColor";
            this.lblCandidacyColor.Text = "候補表示色";
            this.lblCandidacyColor.TabIndex = 0;
            //
            // clrCandidacyColor
            //
            this.clrCandidacyColor.Location = new System.Drawing.Point(110, 18);
            this.clrCandidacyColor.Name = "clrCandidacyColor";
            this.clrCandidacyColor.Size = new System.Drawing.Size(60, 20);
            this.clrCandidacyColor.UseVisualStyleBackColor = true;
            this.clrCandidacyColor.TabIndex = 1;
            //
            // lblSelectedColor
            //
            this.lblSelectedColor.AutoSize = true;
            this.lblSelectedColor.Location = new System.Drawing.Point(6, 50);
            this.lblSelectedColor.Name = "lblSelectedColor";
            this.lblSelectedColor.ResKey = "Res_SelectedColor";
            this.lblSelectedColor.Text = "選択表示色";
            this.lblSelectedColor.TabIndex = 2;
            //
            // clrSelectedColor
            //
            this.clrSelectedColor.Location = new System.Drawing.Point(110, 46);
            this.clrSelectedColor.Name = "clrSelectedColor";
            this.clrSelectedColor.Size = new System.Drawing.Size(60, 20);
            this.clrSelectedColor.UseVisualStyleBackColor = true;
            this.clrSelectedColor.TabIndex = 3;
            //
            // CtlMultyResultColorCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbMultyResultColor);
            this.Name = "CtlMultyResultColorCond";
            this.Size = new System.Drawing.Size(180, 80);
            this.grbMultyResultColor.ResumeLayout(false);
            this.grbMultyResultColor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbMultyResultColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCandidacyColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor clrCandidacyColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSelectedColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor clrSelectedColor;
    }
}
