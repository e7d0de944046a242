using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion
{
    partial class CtlAutoExpansionCond : System.Windows.Forms.UserControl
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
            this.grbAutoExpansion = new MLangGroupBox();
            this.chkDoAutoExpansion = new MLangInputBool();
            this.ctlCheckIntEffectiveDataRange = new MLangInputIntLabel();
            this.grbAutoExpansion.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAutoExpansion
            // 
            this.grbAutoExpansion.Controls.Add(this.chkDoAutoExpansion);
            this.grbAutoExpansion.Controls.Add(ctlCheckIntEffectiveDataRange);
            this.grbAutoExpansion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbAutoExpansion.Location = new System.Drawing.Point(0, 0);
            this.grbAutoExpansion.Name = "grbAutoExpansion";
            this.grbAutoExpansion.ResKey = "Res_AutoExpansion";
            this.grbAutoExpansion.Size = new System.Drawing.Size(334, 91);
            this.grbAutoExpansion.TabIndex = 0;
            this.grbAutoExpansion.TabStop = false;
            this.grbAutoExpansion.Text = "計算範囲自動拡大";
            // 
            // chkDoAutoExpansion
            // 
            this.chkDoAutoExpansion.AutoSize = true;
            this.chkDoAutoExpansion.Location = new System.Drawing.Point(6, 18);
            this.chkDoAutoExpansion.Name = "chkDoAutoExpansion";
            this.chkDoAutoExpansion.ResKey = "Res_DoAutoExpansion";
            this.chkDoAutoExpansion.Size = new System.Drawing.Size(139, 16);
            this.chkDoAutoExpansion.TabIndex = 0;
            this.chkDoAutoExpansion.Text = "計算範囲自動拡大する";
            this.chkDoAutoExpansion.UseVisualStyleBackColor = true;
            this.chkDoAutoExpansion.CheckedChanged += new System.EventHandler(this.chkDoAutoExpansion_CheckedChanged);
            // 
            // ctlCheckIntEffectiveDataRange
            // 
            this.ctlCheckIntEffectiveDataRange.CalculatorResKey = "Res_EffectiveDataRange";
            this.ctlCheckIntEffectiveDataRange.Enabled = false;
            this.ctlCheckIntEffectiveDataRange.LabelResKey = "Res_EffectiveDataRange";
            this.ctlCheckIntEffectiveDataRange.LabelText = "有効データ範囲設定";
            this.ctlCheckIntEffectiveDataRange.Location = new System.Drawing.Point(6, 51);
            this.ctlCheckIntEffectiveDataRange.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckIntEffectiveDataRange.Name = "ctlCheckIntEffectiveDataRange";
            this.ctlCheckIntEffectiveDataRange.Size = new System.Drawing.Size(200, 34);
            this.ctlCheckIntEffectiveDataRange.TabIndex = 1;
            this.ctlCheckIntEffectiveDataRange.TabStop = false;
            // 
            // CtlAutoExpansionCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbAutoExpansion);
            this.Name = "CtlAutoExpansionCond";
            this.Size = new System.Drawing.Size(334, 91);
            this.grbAutoExpansion.ResumeLayout(false);
            this.grbAutoExpansion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MLangGroupBox grbAutoExpansion;
        private MLangInputBool chkDoAutoExpansion;
        private MLangInputIntLabel ctlCheckIntEffectiveDataRange;
    }
}
