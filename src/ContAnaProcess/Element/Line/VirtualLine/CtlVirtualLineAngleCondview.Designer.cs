using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.VirtualLine
{
    public partial class CtlVirtualLineAngleCondview
    {
            /// <summary> 
            /// 必要なデザイナ変数です。
            /// </summary>
            private System.ComponentModel.IContainer components;

            /// <summary> 
            /// 使用中のリソースをすべてクリーンアップします。
            /// </summary>
            /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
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
                this.ctlAngleValue = new MLangInputDoubleLabel();
                this.ctlLineReferenceAxisRadioButton = new CtlLineReferenceAxisRadioButton();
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
                this.ctlAngleValue.Size = new System.Drawing.Size(136, 34);
                this.ctlAngleValue.TabIndex = 0;
                this.ctlAngleValue.TabStop = false;
                this.ctlAngleValue.TextChange += new System.EventHandler<System.EventArgs>(OnUpdateCondition);
                // 
                // ctlLineReferenceAxisRadioButton
                // 
                this.ctlLineReferenceAxisRadioButton.Location = new System.Drawing.Point(4, 45);
                this.ctlLineReferenceAxisRadioButton.Name = "ctlLineReferenceAxisRadioButton";
                this.ctlLineReferenceAxisRadioButton.Size = new System.Drawing.Size(243, 89);
                this.ctlLineReferenceAxisRadioButton.TabIndex = 1;
                this.ctlLineReferenceAxisRadioButton.SelectedChanged += new System.EventHandler(OnUpdateCondition);
                // 
                // CtlVirtualLineAngleCondview
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.Controls.Add(this.ctlLineReferenceAxisRadioButton);
                this.Controls.Add(this.ctlAngleValue);
                this.Name = "CtlVirtualLineAngleCondview";
                this.Size = new System.Drawing.Size(250, 142);
                this.ResumeLayout(false);

            }

            #endregion

            //*****************************************
            // フィールド
            //*****************************************
            #region フィールド

            private MLangInputDoubleLabel ctlAngleValue;
            private CtlLineReferenceAxisRadioButton ctlLineReferenceAxisRadioButton;

            #endregion
    }
}
