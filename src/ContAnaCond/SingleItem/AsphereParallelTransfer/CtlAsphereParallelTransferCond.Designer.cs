using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereParallelTransfer
{
    partial class CtlAsphereParallelTransferCond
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
            this.grbParallelTransfer = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlInputDoubleSettlingJudgeLength = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbParallelTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbParallelTransfer
            // 
            this.grbParallelTransfer.Controls.Add(this.ctlInputDoubleSettlingJudgeLength);
            this.grbParallelTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbParallelTransfer.Location = new System.Drawing.Point(0, 0);
            this.grbParallelTransfer.Name = "grbParallelTransfer";
            this.grbParallelTransfer.ResKey = "Res_ParallelTransfer";
            this.grbParallelTransfer.Size = new System.Drawing.Size(180, 70);
            this.grbParallelTransfer.TabIndex = 0;
            this.grbParallelTransfer.TabStop = false;
            this.grbParallelTransfer.Text = "平行移動";
            // 
            // ctlInputDoubleSettlingJudgeLength
            // 
            this.ctlInputDoubleSettlingJudgeLength.CalculatorResKey = "Res_SettlingJudgeLength";
            this.ctlInputDoubleSettlingJudgeLength.LabelResKey = "Res_SettlingJudgeLength";
            this.ctlInputDoubleSettlingJudgeLength.LabelText = "収束判定長";
            this.ctlInputDoubleSettlingJudgeLength.Location = new System.Drawing.Point(6, 18);
            this.ctlInputDoubleSettlingJudgeLength.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleSettlingJudgeLength.Name = "ctlInputDoubleSettlingJudgeLength";
            this.ctlInputDoubleSettlingJudgeLength.Size = new System.Drawing.Size(130, 34);
            this.ctlInputDoubleSettlingJudgeLength.TabIndex = 0;
            this.ctlInputDoubleSettlingJudgeLength.TabStop = false;
            // 
            // CtlAsphereParallelTransferCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbParallelTransfer);
            this.Name = "CtlAsphereParallelTransferCond";
            this.Size = new System.Drawing.Size(180, 70);
            this.grbParallelTransfer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MLangGroupBox grbParallelTransfer;
        private MLangInputDoubleLabel ctlInputDoubleSettlingJudgeLength;
    }
}
