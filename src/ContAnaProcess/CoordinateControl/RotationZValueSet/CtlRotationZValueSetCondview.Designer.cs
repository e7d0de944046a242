using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZValueSet {
    partial class CtlRotationZValueSetCondview {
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
            this.ctlZValue = new MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlZValue
            // 
            this.ctlZValue.CalculatorResKey = "Res_ZAxisDirOffset";
            this.ctlZValue.LabelResKey = "Res_ZAxisDirOffset";
            this.ctlZValue.LabelText = "**[1]Res_ZAxisDirOffset**";
            this.ctlZValue.Location = new Point(4, 4);
            this.ctlZValue.MinimumSize = new Size(0, 34);
            this.ctlZValue.Name = "ctlZValue";
            this.ctlZValue.Size = new Size(150, 34);
            this.ctlZValue.TabIndex = 0;
            this.ctlZValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlRotationZValueSetCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(ctlZValue);
            this.Name = "CtlRotationZValueSetCondview";
            this.Size = new System.Drawing.Size(157, 54);
            this.ResumeLayout(false);
        }

        private MLangInputDoubleLabel ctlZValue;
        #endregion
    }
}
