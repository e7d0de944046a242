using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.ResourceKeyConst;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationPolar
{
    /// <summary>
    /// 極座標補間のユーザーコントロールパネルクラス.
    /// </summary>
    public partial class CtlInterpolationPolarCond : UserControl
    {
        #region =============== コンポーネント デザイナで生成されたコード ================

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbInterpolation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckIntThinOut = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputIntLabel();
            this.ctlCheckDoubleR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckDoubleA = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlInterpolationPolarRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationPolar.CtlInterpolationPolarRadioButton();
            this.grbInterpolation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInterpolation
            // 
            this.grbInterpolation.Controls.Add(this.ctlCheckIntThinOut);
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleR);
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleA);
            this.grbInterpolation.Controls.Add(this.ctlInterpolationPolarRadioButton);
            this.grbInterpolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInterpolation.Location = new System.Drawing.Point(0, 0);
            this.grbInterpolation.Name = "grbInterpolation";
            this.grbInterpolation.ResKey = ResourceKeys.Res_Interpolation;
            this.grbInterpolation.Size = new System.Drawing.Size(180, 167);
            this.grbInterpolation.TabIndex = 0;
            this.grbInterpolation.TabStop = false;
            this.grbInterpolation.Text = "補間方法";
            // 
            // ctlCheckIntThinOut
            // 
            this.ctlCheckIntThinOut.CalculatorResKey = ResourceKeys.Res_ThinOut;
            this.ctlCheckIntThinOut.LabelResKey = ResourceKeys.Res_ThinOut;
            this.ctlCheckIntThinOut.LabelText = "間引き";
            this.ctlCheckIntThinOut.Location = new System.Drawing.Point(9, 111);
            this.ctlCheckIntThinOut.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckIntThinOut.Name = "ctlCheckIntThinOut";
            this.ctlCheckIntThinOut.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckIntThinOut.TabIndex = 3;
            this.ctlCheckIntThinOut.TabStop = false;
            this.ctlCheckIntThinOut.Visible = false;
            // 
            // ctlCheckDoubleR
            // 
            this.ctlCheckDoubleR.CalculatorResKey = ResourceKeys.Res_Rectangle;
            this.ctlCheckDoubleR.LabelResKey = ResourceKeys.Res_Rectangle;
            this.ctlCheckDoubleR.LabelText = "動径";
            this.ctlCheckDoubleR.Location = new System.Drawing.Point(9, 111);
            this.ctlCheckDoubleR.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleR.Name = "ctlCheckDoubleR";
            this.ctlCheckDoubleR.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleR.TabIndex = 2;
            this.ctlCheckDoubleR.TabStop = false;
            this.ctlCheckDoubleR.Visible = false;
            // 
            // ctlCheckDoubleA
            // 
            this.ctlCheckDoubleA.CalculatorResKey = ResourceKeys.Res_Angle;
            this.ctlCheckDoubleA.LabelResKey = ResourceKeys.Res_Angle;
            this.ctlCheckDoubleA.LabelText = "角度";
            this.ctlCheckDoubleA.Location = new System.Drawing.Point(9, 111);
            this.ctlCheckDoubleA.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleA.Name = "ctlCheckDoubleA";
            this.ctlCheckDoubleA.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleA.TabIndex = 1;
            this.ctlCheckDoubleA.TabStop = false;
            this.ctlCheckDoubleA.Visible = false;
            // 
            // ctlInterpolationPolarRadioButton
            // 
            this.ctlInterpolationPolarRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlInterpolationPolarRadioButton.Location = new System.Drawing.Point(3, 15);
            this.ctlInterpolationPolarRadioButton.Name = "ctlInterpolationPolarRadioButton";
            this.ctlInterpolationPolarRadioButton.Size = new System.Drawing.Size(174, 90);
            this.ctlInterpolationPolarRadioButton.TabIndex = 0;
            this.ctlInterpolationPolarRadioButton.SelectedChanged += new System.EventHandler(this.ctlInterpolationPolarRadioButton_SelectedChanged);
            // 
            // CtlInterpolationPolarCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbInterpolation);
            this.Name = "CtlInterpolationPolarCond";
            this.Size = new System.Drawing.Size(180, 167);
            this.grbInterpolation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region =============== レジスター ================
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region =============== 利用中のリソースのクリーンアップ ================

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

        #endregion
    }

    partial class CtlInterpolationPolarRadioButton
    {
        #region =============== コンポーネント デザイナで生成されたコード ================

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtlInterpolationPolarRadioButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CtlInterpolationPolarRadioButton";
            this.ResumeLayout(false);

        }
        #endregion

        #region =============== レジスター ================
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region =============== 利用中のリソースのクリーンアップ ================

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

        #endregion

    }
}
