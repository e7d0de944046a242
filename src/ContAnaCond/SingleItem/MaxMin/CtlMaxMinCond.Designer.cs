namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin
{
    /// <summary>
    /// 最大/最小値表示条件コントロールクラス
    /// </summary>
    partial class CtlMaxMinCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMaxMin = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkMaxMinFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbMaxMin.SuspendLayout();
            this.SuspendLayout();
            //
            // grbMaxMin
            //
            this.grbMaxMin.Controls.Add(this.chkMaxMinFlag);
            this.grbMaxMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMaxMin.Location = new System.Drawing.Point(0, 0);
            this.grbMaxMin.Name = "grbMaxMin";
            this.grbMaxMin.ResKey = "Res_MaxMin";
            this.grbMaxMin.Size = new System.Drawing.Size(334, 48);
            this.grbMaxMin.TabIndex = 0;
            this.grbMaxMin.TabStop = false;
            this.grbMaxMin.Text = "最大/最小値";
            //
            // chkMaxMinFlag
            //
            this.chkMaxMinFlag.AutoSize = true;
            this.chkMaxMinFlag.Location = new System.Drawing.Point(6, 18);
            this.chkMaxMinFlag.Name = "chkMaxMinFlag";
            this.chkMaxMinFlag.ResKey = "Res_MaxMinDisplay";
            this.chkMaxMinFlag.Size = new System.Drawing.Size(160, 16);
            this.chkMaxMinFlag.Text = "最大/最小値を表示する";
            this.chkMaxMinFlag.UseVisualStyleBackColor = true;
            this.chkMaxMinFlag.TabIndex = 0;
            //
            // CtlMaxMinCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbMaxMin);
            this.Name = "CtlMaxMinCond";
            this.Size = new System.Drawing.Size(334, 48);
            this.grbMaxMin.ResumeLayout(false);
            this.grbMaxMin.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbMaxMin;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkMaxMinFlag;
    }
}
