using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationXValueSet {
    partial class CtlRotationXValueSetCondview {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // components stays null unless container-owned components are added, so the check
            // avoids calling Dispose on null.
            if(disposing && (components != null)) {
                components.Dispose();
            }

            // Called whether or not disposing is true, so the base control's own cleanup always
            // runs.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.ctlXValue = new MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlXValue
            // 
            this.ctlXValue.CalculatorResKey = "Res_XAxisDirOffset";
            this.ctlXValue.LabelResKey = "Res_XAxisDirOffset";
            this.ctlXValue.LabelText = "**[1]Res_XAxisDirOffset**";
            this.ctlXValue.Location = new Point(4, 4);
            this.ctlXValue.MinimumSize = new Size(0, 34);
            this.ctlXValue.Name = "ctlXValue";
            this.ctlXValue.Size = new Size(150, 34);
            this.ctlXValue.TabIndex = 0;
            this.ctlXValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlRotationXValueSetCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(ctlXValue);
            this.Name = "CtlRotationXValueSetCondview";
            this.Size = new System.Drawing.Size(157, 54);
            this.ResumeLayout(false);
        }

        private MLangInputDoubleLabel ctlXValue;
        #endregion
    }
}
