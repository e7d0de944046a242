namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParallelTransfer
{
    /// <summary>
    /// 平行移動条件コントロールクラス
    /// </summary>
    partial class CtlParallelTransferCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbParallelTransfer = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkXDirExecuteFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkZDirExecuteFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkCenterAdjustExecuteFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.ctlInputDoubleSettlingJudgeLength = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbParallelTransfer.SuspendLayout();
            this.SuspendLayout();
            //
            // grbParallelTransfer
            //
            this.grbParallelTransfer.Controls.Add(this.chkXDirExecuteFlag);
            this.grbParallelTransfer.Controls.Add(this.chkZDirExecuteFlag);
            this.grbParallelTransfer.Controls.Add(this.chkCenterAdjustExecuteFlag);
            this.grbParallelTransfer.Controls.Add(this.ctlInputDoubleSettlingJudgeLength);
            this.grbParallelTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbParallelTransfer.Location = new System.Drawing.Point(0, 0);
            this.grbParallelTransfer.Name = "grbParallelTransfer";
            this.grbParallelTransfer.ResKey = "Res_ParallelTransfer";
            this.grbParallelTransfer.Size = new System.Drawing.Size(180, 136);
            this.grbParallelTransfer.TabIndex = 0;
            this.grbParallelTransfer.TabStop = false;
            this.grbParallelTransfer.Text = "平行移動";
            //
            // chkXDirExecuteFlag
            //
            this.chkXDirExecuteFlag.AutoSize = true;
            this.chkXDirExecuteFlag.Location = new System.Drawing.Point(6, 18);
            this.chkXDirExecuteFlag.Name = "chkXDirExecuteFlag";
            this.chkXDirExecuteFlag.ResKey = "Res_XDir";
            this.chkXDirExecuteFlag.Size = new System.Drawing.Size(160, 16);
            this.chkXDirExecuteFlag.Text = "X方向";
            this.chkXDirExecuteFlag.UseVisualStyleBackColor = true;
            this.chkXDirExecuteFlag.TabIndex = 0;
            this.chkXDirExecuteFlag.CheckedChanged += new System.EventHandler(this.chkDirExecuteFlag_CheckedChanged);
            //
            // chkZDirExecuteFlag
            //
            this.chkZDirExecuteFlag.AutoSize = true;
            this.chkZDirExecuteFlag.Location = new System.Drawing.Point(6, 42);
            this.chkZDirExecuteFlag.Name = "chkZDirExecuteFlag";
            this.chkZDirExecuteFlag.ResKey = "Res_ZDir";
            this.chkZDirExecuteFlag.Size = new System.Drawing.Size(160, 16);
            this.chkZDirExecuteFlag.Text = "Z方向";
            this.chkZDirExecuteFlag.UseVisualStyleBackColor = true;
            this.chkZDirExecuteFlag.TabIndex = 1;
            this.chkZDirExecuteFlag.CheckedChanged += new System.EventHandler(this.chkDirExecuteFlag_CheckedChanged);
            //
            // chkCenterAdjustExecuteFlag
            //
            this.chkCenterAdjustExecuteFlag.AutoSize = true;
            this.chkCenterAdjustExecuteFlag.Location = new System.Drawing.Point(6, 66);
            this.chkCenterAdjustExecuteFlag.Name = "chkCenterAdjustExecuteFlag";
            this.chkCenterAdjustExecuteFlag.ResKey = "Res_CenterAdjust";
            this.chkCenterAdjustExecuteFlag.Size = new System.Drawing.Size(160, 16);
            this.chkCenterAdjustExecuteFlag.Text = "中心補正";
            this.chkCenterAdjustExecuteFlag.UseVisualStyleBackColor = true;
            this.chkCenterAdjustExecuteFlag.TabIndex = 2;
            //
            // ctlInputDoubleSettlingJudgeLength
            //
            this.ctlInputDoubleSettlingJudgeLength.CalculatorResKey = "Res_SettlingJudgeLength";
            this.ctlInputDoubleSettlingJudgeLength.LabelResKey = "Res_SettlingJudgeLength";
            this.ctlInputDoubleSettlingJudgeLength.LabelText = "収束判定長さ";
            this.ctlInputDoubleSettlingJudgeLength.Location = new System.Drawing.Point(6, 90);
            this.ctlInputDoubleSettlingJudgeLength.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleSettlingJudgeLength.Name = "ctlInputDoubleSettlingJudgeLength";
            this.ctlInputDoubleSettlingJudgeLength.Size = new System.Drawing.Size(200, 34);
            this.ctlInputDoubleSettlingJudgeLength.TabStop = false;
            this.ctlInputDoubleSettlingJudgeLength.TabIndex = 3;
            //
            // CtlParallelTransferCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbParallelTransfer);
            this.Name = "CtlParallelTransferCond";
            this.Size = new System.Drawing.Size(180, 136);
            this.grbParallelTransfer.ResumeLayout(false);
            this.grbParallelTransfer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbParallelTransfer;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkXDirExecuteFlag;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkZDirExecuteFlag;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkCenterAdjustExecuteFlag;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlInputDoubleSettlingJudgeLength;
    }
}
