namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RotationTransfer
{
    partial class CtlRotationTransferCond
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbRotationTransfer = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlInputDoubleSettlingJudgeAngle = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.chkMainAdjustExecuteFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkAngleDirExecuteFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbRotationTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbRotationTransfer
            // 
            this.grbRotationTransfer.Controls.Add(this.ctlInputDoubleSettlingJudgeAngle);
            this.grbRotationTransfer.Controls.Add(this.chkMainAdjustExecuteFlag);
            this.grbRotationTransfer.Controls.Add(this.chkAngleDirExecuteFlag);
            this.grbRotationTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbRotationTransfer.Location = new System.Drawing.Point(0, 0);
            this.grbRotationTransfer.Name = "grbRotationTransfer";
            this.grbRotationTransfer.ResKey = "Res_RotationTransfer";
            this.grbRotationTransfer.Size = new System.Drawing.Size(180, 162);
            this.grbRotationTransfer.TabIndex = 0;
            this.grbRotationTransfer.TabStop = false;
            this.grbRotationTransfer.Text = "回転移動";
            // 
            // ctlInputDoubleSettlingJudgeAngle
            // 
            this.ctlInputDoubleSettlingJudgeAngle.CalculatorResKey = "Res_SettlingJudgeAngle";
            this.ctlInputDoubleSettlingJudgeAngle.Enabled = false;
            this.ctlInputDoubleSettlingJudgeAngle.LabelResKey = "Res_SettlingJudgeAngle";
            this.ctlInputDoubleSettlingJudgeAngle.LabelText = "収束判定角";
            this.ctlInputDoubleSettlingJudgeAngle.Location = new System.Drawing.Point(6, 106);
            this.ctlInputDoubleSettlingJudgeAngle.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleSettlingJudgeAngle.Name = "ctlInputDoubleSettlingJudgeAngle";
            this.ctlInputDoubleSettlingJudgeAngle.Size = new System.Drawing.Size(130, 34);
            this.ctlInputDoubleSettlingJudgeAngle.TabIndex = 2;
            this.ctlInputDoubleSettlingJudgeAngle.TabStop = false;
            // 
            // chkMainAdjustExecuteFlag
            // 
            this.chkMainAdjustExecuteFlag.AutoSize = true;
            this.chkMainAdjustExecuteFlag.Enabled = false;
            this.chkMainAdjustExecuteFlag.Location = new System.Drawing.Point(6, 74);
            this.chkMainAdjustExecuteFlag.Name = "chkMainAdjustExecuteFlag";
            this.chkMainAdjustExecuteFlag.ResKey = "Res_MainAxisAdjust";
            this.chkMainAdjustExecuteFlag.Size = new System.Drawing.Size(72, 16);
            this.chkMainAdjustExecuteFlag.TabIndex = 1;
            this.chkMainAdjustExecuteFlag.Text = "主軸調整";
            this.chkMainAdjustExecuteFlag.UseVisualStyleBackColor = true;
            // 
            // chkAngleDirExecuteFlag
            // 
            this.chkAngleDirExecuteFlag.AutoSize = true;
            this.chkAngleDirExecuteFlag.Location = new System.Drawing.Point(6, 18);
            this.chkAngleDirExecuteFlag.Name = "chkAngleDirExecuteFlag";
            this.chkAngleDirExecuteFlag.ResKey = "Res_AngleDir";
            this.chkAngleDirExecuteFlag.Size = new System.Drawing.Size(72, 16);
            this.chkAngleDirExecuteFlag.TabIndex = 0;
            this.chkAngleDirExecuteFlag.Text = "角度方向";
            this.chkAngleDirExecuteFlag.UseVisualStyleBackColor = true;
            this.chkAngleDirExecuteFlag.CheckedChanged += new System.EventHandler(this.chkAngleDirExecuteFlag_CheckedChanged);
            // 
            // CtlRotationTransferCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbRotationTransfer);
            this.Name = "CtlRotationTransferCond";
            this.Size = new System.Drawing.Size(180, 162);
            this.grbRotationTransfer.ResumeLayout(false);
            this.grbRotationTransfer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbRotationTransfer;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlInputDoubleSettlingJudgeAngle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkMainAdjustExecuteFlag;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkAngleDirExecuteFlag;
    }
}
