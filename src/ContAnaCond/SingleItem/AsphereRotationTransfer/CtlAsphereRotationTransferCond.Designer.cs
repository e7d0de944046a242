using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereRotationTransfer
{
    partial class CtlAsphereRotationTransferCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.grbRotationTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbRotationTransfer
            // 
            this.grbRotationTransfer.Controls.Add(this.ctlInputDoubleSettlingJudgeAngle);
            this.grbRotationTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbRotationTransfer.Location = new System.Drawing.Point(0, 0);
            this.grbRotationTransfer.Name = "grbRotationTransfer";
            this.grbRotationTransfer.ResKey = "Res_RotationTransfer";
            this.grbRotationTransfer.Size = new System.Drawing.Size(180, 70);
            this.grbRotationTransfer.TabIndex = 0;
            this.grbRotationTransfer.TabStop = false;
            this.grbRotationTransfer.Text = "回転移動";
            // 
            // ctlInputDoubleSettlingJudgeAngle
            // 
            this.ctlInputDoubleSettlingJudgeAngle.CalculatorResKey = "Res_SettlingJudgeAngle";
            this.ctlInputDoubleSettlingJudgeAngle.LabelResKey = "Res_SettlingJudgeAngle";
            this.ctlInputDoubleSettlingJudgeAngle.LabelText = "収束判定角";
            this.ctlInputDoubleSettlingJudgeAngle.Location = new System.Drawing.Point(6, 18);
            this.ctlInputDoubleSettlingJudgeAngle.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleSettlingJudgeAngle.Name = "ctlInputDoubleSettlingJudgeAngle";
            this.ctlInputDoubleSettlingJudgeAngle.Size = new System.Drawing.Size(130, 34);
            this.ctlInputDoubleSettlingJudgeAngle.TabIndex = 0;
            this.ctlInputDoubleSettlingJudgeAngle.TabStop = false;
            // 
            // CtlAsphereRotationTransferCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbRotationTransfer);
            this.Name = "CtlAsphereRotationTransferCond";
            this.Size = new System.Drawing.Size(180, 70);
            this.grbRotationTransfer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private MLangGroupBox grbRotationTransfer;
        private MLangInputDoubleLabel ctlInputDoubleSettlingJudgeAngle;
    }
}
