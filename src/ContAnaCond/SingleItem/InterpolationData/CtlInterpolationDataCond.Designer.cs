using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.ResourceKeyConst;
using Brasanor.Selrazo.Tims.SerializationTools;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData
{
    partial class CtlInterpolationDataCond
    {
        private System.ComponentModel.IContainer components = null;  

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"> マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.grbInterpolationData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckDoubleXZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble2();
            this.ctlCheckDoubleZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckIntThinOut = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputIntLabel();
            this.ctlCheckDoubleX = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlInterpolationDataRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData.CtlInterpolationDataRadioButton();
            this.grbInterpolationData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInterpolationData
            // 
            this.grbInterpolationData.Controls.Add(this.ctlCheckDoubleXZ);
            this.grbInterpolationData.Controls.Add(this.ctlCheckDoubleZ);
            this.grbInterpolationData.Controls.Add(this.ctlCheckIntThinOut);
            this.grbInterpolationData.Controls.Add(this.ctlCheckDoubleX);
            this.grbInterpolationData.Controls.Add(this.ctlInterpolationDataRadioButton);
            this.grbInterpolationData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInterpolationData.Location = new System.Drawing.Point(0, 0);
            this.grbInterpolationData.Name = "grbInterpolationData";
            this.grbInterpolationData.ResKey = ResourceKeys.Res_Interpolation;
            this.grbInterpolationData.Size = new System.Drawing.Size(180, 204);
            this.grbInterpolationData.TabIndex = 0;
            this.grbInterpolationData.TabStop = false;
            this.grbInterpolationData.Text = "補間方法";
            // 
            // ctlCheckDoubleXZ
            // 
            this.ctlCheckDoubleXZ.CalculatorResKey = ResourceKeys.Res_XZType;
            this.ctlCheckDoubleXZ.Label1ResKey = ResourceKeys.Res_X;
            this.ctlCheckDoubleXZ.Label1Text = "X";
            this.ctlCheckDoubleXZ.Label2ResKey = ResourceKeys.Res_Z;
            this.ctlCheckDoubleXZ.Label2Text = "Z";
            this.ctlCheckDoubleXZ.Location = new System.Drawing.Point(9, 111);
            this.ctlCheckDoubleXZ.MinimumSize = new System.Drawing.Size(0, 71);
            this.ctlCheckDoubleXZ.Name = "ctlCheckDoubleXZ";
            this.ctlCheckDoubleXZ.Size = new System.Drawing.Size(130, 77);
            this.ctlCheckDoubleXZ.TabIndex = 1;
            this.ctlCheckDoubleXZ.TabStop = false;
            this.ctlCheckDoubleXZ.Visible = false;
            // 
            // ctlCheckDoubleZ
            // 
            this.ctlCheckDoubleZ.CalculatorResKey = ResourceKeys.Res_Z;
            this.ctlCheckDoubleZ.LabelResKey = ResourceKeys.Res_Z;
            this.ctlCheckDoubleZ.LabelText = "Z";
            this.ctlCheckDoubleZ.Location = new System.Drawing.Point(9, 150);
            this.ctlCheckDoubleZ.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleZ.Name = "ctlCheckDoubleZ";
            this.ctlCheckDoubleZ.Size = new System.Drawing.Size(130, 37);
            this.ctlCheckDoubleZ.TabIndex = 3;
            this.ctlCheckDoubleZ.TabStop = false;
            this.ctlCheckDoubleZ.Visible = false;
            // 
            // ctlCheckIntThinOut
            // 
            this.ctlCheckIntThinOut.CalculatorResKey = ResourceKeys.Res_ThinOut;
            this.ctlCheckIntThinOut.LabelResKey = ResourceKeys.Res_ThinOut;
            this.ctlCheckIntThinOut.LabelText = "間引き";
            this.ctlCheckIntThinOut.Location = new System.Drawing.Point(9, 111);
            this.ctlCheckIntThinOut.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckIntThinOut.Name = "ctlCheckIntThinOut";
            this.ctlCheckIntThinOut.Size = new System.Drawing.Size(130, 37);
            this.ctlCheckIntThinOut.TabIndex = 4;
            this.ctlCheckIntThinOut.TabStop = false;
            this.ctlCheckIntThinOut.Visible = false;
            // 
            // ctlCheckDoubleX
            // 
            this.ctlCheckDoubleX.CalculatorResKey = ResourceKeys.Res_X;
            this.ctlCheckDoubleX.LabelResKey = ResourceKeys.Res_X;
            this.ctlCheckDoubleX.LabelText = "X";
            this.ctlCheckDoubleX.Location = new System.Drawing.Point(9, 111);
            this.ctlCheckDoubleX.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleX.Name = "ctlCheckDoubleX";
            this.ctlCheckDoubleX.Size = new System.Drawing.Size(130, 37);
            this.ctlCheckDoubleX.TabIndex = 2;
            this.ctlCheckDoubleX.TabStop = false;
            this.ctlCheckDoubleX.Visible = false;
            // 
            // ctlInterpolationDataRadioButton
            // 
            this.ctlInterpolationDataRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlInterpolationDataRadioButton.Location = new System.Drawing.Point(3, 15);
            this.ctlInterpolationDataRadioButton.Name = "ctlInterpolationDataRadioButton";
            this.ctlInterpolationDataRadioButton.Size = new System.Drawing.Size(174, 90);
            this.ctlInterpolationDataRadioButton.TabIndex = 0;
            this.ctlInterpolationDataRadioButton.SelectedChanged += new System.EventHandler(this.ctlInterpolationDataRadioButton_SelectedChanged);
            // 
            // CtlInterpolationDataCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbInterpolationData);
            this.Name = "CtlInterpolationDataCond";
            this.Size = new System.Drawing.Size(180, 204);
            this.grbInterpolationData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }


    partial class CtlInterpolationDataRadioButton
    {
        private System.ComponentModel.IContainer components = null;  

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"> マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.SuspendLayout();
            // 
            // CtlInterpolationDataRadioButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CtlInterpolationDataRadioButton";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
