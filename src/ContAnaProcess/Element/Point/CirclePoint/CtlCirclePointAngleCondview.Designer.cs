using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CirclePoint
{
    partial class CtlCirclePointAngleCondview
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlAngleValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlAngleValue
            // 
            this.ctlAngleValue.CalculatorResKey = "Res_AngleValue";
            this.ctlAngleValue.LabelResKey = "Res_AngleValue";
            this.ctlAngleValue.LabelText = "**[1]Res_AngleValue**";
            this.ctlAngleValue.Location = new System.Drawing.Point(4, 4);
            this.ctlAngleValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleValue.Name = "ctlAngleValue";
            this.ctlAngleValue.Size = new System.Drawing.Size(150, 34);
            this.ctlAngleValue.TabIndex = 0;
            this.ctlAngleValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlCirclePointAngleCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAngleValue);
            this.Name = "CtlCirclePointAngleCondview";
            this.Size = new System.Drawing.Size(157, 54);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 角度
        /// </summary>
        private MLangInputDoubleLabel ctlAngleValue;
    }
}
