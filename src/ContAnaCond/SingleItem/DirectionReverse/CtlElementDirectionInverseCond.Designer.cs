namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse
{
    /// <summary>
    /// 要素方向反転条件コントロールクラス
    /// </summary>
    partial class CtlElementDirectionInverseCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbDirectionReverse = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkXAxisFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkZAxisFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbDirectionReverse.SuspendLayout();
            this.SuspendLayout();
            //
            // grbDirectionReverse
            //
            this.grbDirectionReverse.Controls.Add(this.chkXAxisFlag);
            this.grbDirectionReverse.Controls.Add(this.chkZAxisFlag);
            this.grbDirectionReverse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDirectionReverse.Location = new System.Drawing.Point(0, 0);
            this.grbDirectionReverse.Name = "grbDirectionReverse";
            this.grbDirectionReverse.ResKey = "Res_DirectionReverse";
            this.grbDirectionReverse.Size = new System.Drawing.Size(153, 72);
            this.grbDirectionReverse.TabIndex = 0;
            this.grbDirectionReverse.TabStop = false;
            this.grbDirectionReverse.Text = "方向反転";
            //
            // chkXAxisFlag
            //
            this.chkXAxisFlag.AutoSize = true;
            this.chkXAxisFlag.Location = new System.Drawing.Point(6, 18);
            this.chkXAxisFlag.Name = "chkXAxisFlag";
            this.chkXAxisFlag.ResKey = "Res_XAxisReverse";
            this.chkXAxisFlag.Size = new System.Drawing.Size(160, 16);
            this.chkXAxisFlag.Text = "X軸方向反転";
            this.chkXAxisFlag.UseVisualStyleBackColor = true;
            this.chkXAxisFlag.TabIndex = 0;
            //
            // chkZAxisFlag
            //
            this.chkZAxisFlag.AutoSize = true;
            this.chkZAxisFlag.Location = new System.Drawing.Point(6, 42);
            this.chkZAxisFlag.Name = "chkZAxisFlag";
            this.chkZAxisFlag.ResKey = "Res_ZAxisReverse";
            this.chkZAxisFlag.Size = new System.Drawing.Size(160, 16);
            this.chkZAxisFlag.Text = "Z軸方向反転";
            this.chkZAxisFlag.UseVisualStyleBackColor = true;
            this.chkZAxisFlag.TabIndex = 1;
            //
            // CtlElementDirectionInverseCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbDirectionReverse);
            this.Name = "CtlElementDirectionInverseCond";
            this.Size = new System.Drawing.Size(153, 72);
            this.grbDirectionReverse.ResumeLayout(false);
            this.grbDirectionReverse.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbDirectionReverse;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkXAxisFlag;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkZAxisFlag;
    }
}
