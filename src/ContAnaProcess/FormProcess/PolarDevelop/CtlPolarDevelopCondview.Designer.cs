using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    public partial class CtlPolarDevelopCondview : CtlConditionview
    {
		#region IDisposable メンバ
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ラベルボックスの初期化
		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
            this.chkCenterPoint = new MLangInputBool();
            this.ctlHorizontalPolarRadioButton = new CtlHorizontalPolarRadioButton();
            this.ctlAngleRange = new CtlAngleRange();
            this.SuspendLayout();
            // 
            // chkCenterPoint
            // 
            this.chkCenterPoint.Location = new System.Drawing.Point(5, 3);
            this.chkCenterPoint.Name = "chkCenterPoint";
            this.chkCenterPoint.ResKey = "Res_SetDrawCenterPoint";
            this.chkCenterPoint.Size = new System.Drawing.Size(226, 19);
            this.chkCenterPoint.TabIndex = 0;
            this.chkCenterPoint.Text = "作図中心点を指定する";
            this.chkCenterPoint.UseVisualStyleBackColor = true;
            this.chkCenterPoint.CheckedChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // ctlHorizontalPolarRadioButton
            // 
            this.ctlHorizontalPolarRadioButton.Location = new System.Drawing.Point(5, 162);
            this.ctlHorizontalPolarRadioButton.Name = "ctlHorizontalPolarRadioButton";
            this.ctlHorizontalPolarRadioButton.Size = new System.Drawing.Size(241, 62);
            this.ctlHorizontalPolarRadioButton.TabIndex = 2;
            this.ctlHorizontalPolarRadioButton.VerticalEnabled = false;
            this.ctlHorizontalPolarRadioButton.SelectedChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // ctlAngleRange
            // 
            this.ctlAngleRange.Location = new System.Drawing.Point(5, 28);
            this.ctlAngleRange.Name = "ctlAngleRange";
            this.ctlAngleRange.Size = new System.Drawing.Size(241, 128);
            this.ctlAngleRange.TabIndex = 1;
            // 
            // CtlPolarDevelopCondview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlHorizontalPolarRadioButton);
            this.Controls.Add(this.chkCenterPoint);
            this.Controls.Add(this.ctlAngleRange);
            this.Name = "CtlPolarDevelopCondview";
            this.Size = new System.Drawing.Size(251, 226);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        private MLangInputBool chkCenterPoint;
        private CtlHorizontalPolarRadioButton ctlHorizontalPolarRadioButton;
        private CtlAngleRange ctlAngleRange;
    }
}
