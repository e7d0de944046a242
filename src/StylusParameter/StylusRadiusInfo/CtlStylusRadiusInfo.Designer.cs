namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo
{
    partial class CtlStylusRadiusInfo
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlStylusRadiusInfo));
            this.grbZCoefficient = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtZCoefficient = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtRadiusR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtArmHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtArmLength = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbAvgWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtAvgWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.picStylusRadius = new System.Windows.Forms.PictureBox();
            this.grbStylusRadiusR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbArmLength = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbArmHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbZCoefficient.SuspendLayout();
            this.grbAvgWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStylusRadius)).BeginInit();
            this.grbStylusRadiusR.SuspendLayout();
            this.grbArmLength.SuspendLayout();
            this.grbArmHeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbZCoefficient
            // 
            this.grbZCoefficient.Controls.Add(this.txtZCoefficient);
            this.grbZCoefficient.Location = new System.Drawing.Point(301, 102);
            this.grbZCoefficient.Name = "grbZCoefficient";
            this.grbZCoefficient.ResKey = "Res_VerticalSensibilityCoefficientK";
            this.grbZCoefficient.Size = new System.Drawing.Size(141, 45);
            this.grbZCoefficient.TabIndex = 30;
            this.grbZCoefficient.TabStop = false;
            this.grbZCoefficient.Text = "縦軸感度係数(K)";
            // 
            // txtZCoefficient
            // 
            this.txtZCoefficient.CalculatorResKey = "Res_VerticalSensibilityCoefficientK";
            this.txtZCoefficient.CalculatorString = null;
            this.txtZCoefficient.Location = new System.Drawing.Point(20, 18);
            this.txtZCoefficient.Name = "txtZCoefficient";
            this.txtZCoefficient.Size = new System.Drawing.Size(115, 19);
            this.txtZCoefficient.TabIndex = 2;
            this.txtZCoefficient.TabStop = false;
            // 
            // txtRadiusR
            // 
            this.txtRadiusR.CalculatorResKey = "Res_StylusRadiusR";
            this.txtRadiusR.CalculatorString = null;
            this.txtRadiusR.Location = new System.Drawing.Point(20, 18);
            this.txtRadiusR.Name = "txtRadiusR";
            this.txtRadiusR.Size = new System.Drawing.Size(115, 19);
            this.txtRadiusR.TabIndex = 2;
            this.txtRadiusR.TabStop = false;
            // 
            // txtArmHeight
            // 
            this.txtArmHeight.CalculatorResKey = "Res_ArmHeight";
            this.txtArmHeight.CalculatorString = null;
            this.txtArmHeight.Location = new System.Drawing.Point(20, 18);
            this.txtArmHeight.Name = "txtArmHeight";
            this.txtArmHeight.Size = new System.Drawing.Size(115, 19);
            this.txtArmHeight.TabIndex = 2;
            this.txtArmHeight.TabStop = false;
            // 
            // txtArmLength
            // 
            this.txtArmLength.CalculatorResKey = "Res_ArmLength";
            this.txtArmLength.CalculatorString = null;
            this.txtArmLength.Location = new System.Drawing.Point(20, 18);
            this.txtArmLength.Name = "txtArmLength";
            this.txtArmLength.Size = new System.Drawing.Size(115, 19);
            this.txtArmLength.TabIndex = 2;
            this.txtArmLength.TabStop = false;
            this.txtArmLength.Text = "999.9999mm";
            // 
            // grbAvgWidth
            // 
            this.grbAvgWidth.Controls.Add(this.txtAvgWidth);
            this.grbAvgWidth.Location = new System.Drawing.Point(301, 153);
            this.grbAvgWidth.Name = "grbAvgWidth";
            this.grbAvgWidth.ResKey = "Res_MeanValue";
            this.grbAvgWidth.Size = new System.Drawing.Size(141, 45);
            this.grbAvgWidth.TabIndex = 31;
            this.grbAvgWidth.TabStop = false;
            this.grbAvgWidth.Text = "平均値幅";
            // 
            // txtAvgWidth
            // 
            this.txtAvgWidth.CalculatorResKey = "Res_MeanValue";
            this.txtAvgWidth.CalculatorString = null;
            this.txtAvgWidth.Location = new System.Drawing.Point(20, 18);
            this.txtAvgWidth.Name = "txtAvgWidth";
            this.txtAvgWidth.Size = new System.Drawing.Size(115, 19);
            this.txtAvgWidth.TabIndex = 2;
            this.txtAvgWidth.TabStop = false;
            // 
            // picStylusRadius
            // 
            this.picStylusRadius.Image = ((System.Drawing.Image)(resources.GetObject("picStylusRadius.Image")));
            this.picStylusRadius.Location = new System.Drawing.Point(0, 0);
            this.picStylusRadius.Name = "picStylusRadius";
            this.picStylusRadius.Size = new System.Drawing.Size(295, 141);
            this.picStylusRadius.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStylusRadius.TabIndex = 27;
            this.picStylusRadius.TabStop = false;
            // 
            // grbStylusRadiusR
            // 
            this.grbStylusRadiusR.Controls.Add(this.txtRadiusR);
            this.grbStylusRadiusR.Location = new System.Drawing.Point(301, 204);
            this.grbStylusRadiusR.Name = "grbStylusRadiusR";
            this.grbStylusRadiusR.ResKey = "Res_StylusRadiusR";
            this.grbStylusRadiusR.Size = new System.Drawing.Size(141, 45);
            this.grbStylusRadiusR.TabIndex = 26;
            this.grbStylusRadiusR.TabStop = false;
            this.grbStylusRadiusR.Text = "触針先端半径幅";
            // 
            // grbArmLength
            // 
            this.grbArmLength.Controls.Add(this.txtArmLength);
            this.grbArmLength.Location = new System.Drawing.Point(301, 0);
            this.grbArmLength.Name = "grbArmLength";
            this.grbArmLength.ResKey = "Res_ArmLength";
            this.grbArmLength.Size = new System.Drawing.Size(141, 45);
            this.grbArmLength.TabIndex = 28;
            this.grbArmLength.TabStop = false;
            this.grbArmLength.Text = "アーム長さ(LH)";
            // 
            // grbArmHeight
            // 
            this.grbArmHeight.Controls.Add(this.txtArmHeight);
            this.grbArmHeight.Location = new System.Drawing.Point(301, 51);
            this.grbArmHeight.Name = "grbArmHeight";
            this.grbArmHeight.ResKey = "Res_ArmHeight";
            this.grbArmHeight.Size = new System.Drawing.Size(141, 45);
            this.grbArmHeight.TabIndex = 29;
            this.grbArmHeight.TabStop = false;
            this.grbArmHeight.Text = "アーム高さ(LV)";
            // 
            // CtlStylusRadiusInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbZCoefficient);
            this.Controls.Add(this.grbAvgWidth);
            this.Controls.Add(this.picStylusRadius);
            this.Controls.Add(this.grbStylusRadiusR);
            this.Controls.Add(this.grbArmLength);
            this.Controls.Add(this.grbArmHeight);
            this.Name = "CtlStylusRadiusInfo";
            this.Size = new System.Drawing.Size(445, 252);
            this.grbZCoefficient.ResumeLayout(false);
            this.grbAvgWidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStylusRadius)).EndInit();
            this.grbStylusRadiusR.ResumeLayout(false);
            this.grbArmLength.ResumeLayout(false);
            this.grbArmHeight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SysCond.MultiLanguage.Component.MLangGroupBox grbZCoefficient;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtZCoefficient;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtRadiusR;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtArmHeight;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtArmLength;
        private SysCond.MultiLanguage.Component.MLangGroupBox grbAvgWidth;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtAvgWidth;
        private System.Windows.Forms.PictureBox picStylusRadius;
        private SysCond.MultiLanguage.Component.MLangGroupBox grbStylusRadiusR;
        private SysCond.MultiLanguage.Component.MLangGroupBox grbArmLength;
        private SysCond.MultiLanguage.Component.MLangGroupBox grbArmHeight;

    }
}
