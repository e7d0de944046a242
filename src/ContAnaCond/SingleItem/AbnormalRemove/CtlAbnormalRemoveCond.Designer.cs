using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove
{
    partial class CtlAbnormalRemoveCond : System.Windows.Forms.UserControl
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
            this.grbAbnormalRemove = new MLangGroupBox();
            this.ctlCheckIntEffectiveDataRange = new MLangInputIntLabel();
            this.chkDoAbnormalRemove = new MLangInputBool();
            this.grbAbnormalRemove.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAbnormalRemove
            // 
            this.grbAbnormalRemove.Controls.Add(ctlCheckIntEffectiveDataRange);
            this.grbAbnormalRemove.Controls.Add(chkDoAbnormalRemove);
            this.grbAbnormalRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbAbnormalRemove.Location = new System.Drawing.Point(0, 0);
            this.grbAbnormalRemove.Name = "grbAbnormalRemove";
            this.grbAbnormalRemove.ResKey = "Res_AbnormalRemove";
            this.grbAbnormalRemove.Size = new System.Drawing.Size(334, 88);
            this.grbAbnormalRemove.TabIndex = 0;
            this.grbAbnormalRemove.TabStop = false;
            this.grbAbnormalRemove.Text = "異常点除去";
            // 
            // chkDoAbnormalRemove
            // 
            this.chkDoAbnormalRemove.AutoSize = true;
            this.chkDoAbnormalRemove.Location = new System.Drawing.Point(6, 18);
            this.chkDoAbnormalRemove.Name = "chkDoAbnormalRemove";
            this.chkDoAbnormalRemove.ResKey = "Res_DoAbnormalRemove";
            this.chkDoAbnormalRemove.Size = new System.Drawing.Size(103, 16);
            this.chkDoAbnormalRemove.TabIndex = 0;
            this.chkDoAbnormalRemove.Text = "異常点除去する";
            this.chkDoAbnormalRemove.UseVisualStyleBackColor = true;
            this.chkDoAbnormalRemove.CheckedChanged += new System.EventHandler(this.chkDoAbnormalRemove_CheckedChanged);
            // 
            // ctlCheckIntEffectiveDataRange
            // 
            this.ctlCheckIntEffectiveDataRange.CalculatorResKey = "Res_EffectiveDataRange";
            this.ctlCheckIntEffectiveDataRange.Enabled = false;
            this.ctlCheckIntEffectiveDataRange.LabelResKey = "Res_EffectiveDataRange";
            this.ctlCheckIntEffectiveDataRange.LabelText = "有効データ範囲設定";
            this.ctlCheckIntEffectiveDataRange.Location = new System.Drawing.Point(6, 47);
            this.ctlCheckIntEffectiveDataRange.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckIntEffectiveDataRange.Name = "ctlCheckIntEffectiveDataRange";
            this.ctlCheckIntEffectiveDataRange.Size = new System.Drawing.Size(200, 34);
            this.ctlCheckIntEffectiveDataRange.TabIndex = 1;
            this.ctlCheckIntEffectiveDataRange.TabStop = false;
            // 
            // CtlAbnormalRemoveCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbAbnormalRemove);
            this.Name = "CtlAbnormalRemoveCond";
            this.Size = new System.Drawing.Size(334, 88);
            this.grbAbnormalRemove.ResumeLayout(false);
            this.grbAbnormalRemove.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MLangGroupBox grbAbnormalRemove;
        private MLangInputBool chkDoAbnormalRemove;
        private MLangInputIntLabel ctlCheckIntEffectiveDataRange;
    }
}
