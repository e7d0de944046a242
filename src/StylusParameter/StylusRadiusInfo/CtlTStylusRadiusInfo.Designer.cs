namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo
{
    partial class CtlTStylusRadiusInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlTStylusRadiusInfo));
            this.picStylusRadius = new System.Windows.Forms.PictureBox();
            this.grbArmLength = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtArmLength = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbTitle_Lower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbStylusRadiusR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtRadiusR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbArmHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtArmHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbZCoefficient = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtZCoefficient = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbAvgWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtAvgWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbTitle_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbStylusRadiusR_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtRadiusR_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbArmHeight_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtArmHeight_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grbZCoefficient_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtZCoefficient_Upper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            ((System.ComponentModel.ISupportInitialize)(this.picStylusRadius)).BeginInit();
            this.grbArmLength.SuspendLayout();
            this.grbTitle_Lower.SuspendLayout();
            this.grbStylusRadiusR.SuspendLayout();
            this.grbArmHeight.SuspendLayout();
            this.grbZCoefficient.SuspendLayout();
            this.grbAvgWidth.SuspendLayout();
            this.grbTitle_Upper.SuspendLayout();
            this.grbStylusRadiusR_Upper.SuspendLayout();
            this.grbArmHeight_Upper.SuspendLayout();
            this.grbZCoefficient_Upper.SuspendLayout();
            this.SuspendLayout();
            // 
            // picStylusRadius
            // 
            this.picStylusRadius.Dock = System.Windows.Forms.DockStyle.Top;
            this.picStylusRadius.Image = ((System.Drawing.Image)(resources.GetObject("picStylusRadius.Image")));
            this.picStylusRadius.Location = new System.Drawing.Point(0, 0);
            this.picStylusRadius.Name = "picStylusRadius";
            this.picStylusRadius.Size = new System.Drawing.Size(430, 165);
            this.picStylusRadius.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStylusRadius.TabIndex = 28;
            this.picStylusRadius.TabStop = false;
            // 
            // grbArmLength
            // 
            this.grbArmLength.Controls.Add(this.txtArmLength);
            this.grbArmLength.Location = new System.Drawing.Point(3, 169);
            this.grbArmLength.Name = "grbArmLength";
            this.grbArmLength.ResKey = "Res_ArmLength";
            this.grbArmLength.Size = new System.Drawing.Size(427, 45);
            this.grbArmLength.TabIndex = 32;
            this.grbArmLength.TabStop = false;
            this.grbArmLength.Text = "アーム長さ(LH)";
            // 
            // txtArmLength
            // 
            this.txtArmLength.CalculatorResKey = "Res_ArmLength";
            this.txtArmLength.CalculatorString = null;
            this.txtArmLength.IsNonZero = false;
            this.txtArmLength.Location = new System.Drawing.Point(71, 18);
            this.txtArmLength.Name = "txtArmLength";
            this.txtArmLength.Size = new System.Drawing.Size(115, 19);
            this.txtArmLength.TabIndex = 2;
            this.txtArmLength.TabStop = false;
            this.txtArmLength.Text = "999.9999mm";
            // 
            // grbTitle_Lower
            // 
            this.grbTitle_Lower.Controls.Add(this.grbStylusRadiusR);
            this.grbTitle_Lower.Controls.Add(this.grbArmHeight);
            this.grbTitle_Lower.Controls.Add(this.grbZCoefficient);
            this.grbTitle_Lower.Location = new System.Drawing.Point(3, 269);
            this.grbTitle_Lower.Name = "grbTitle_Lower";
            this.grbTitle_Lower.ResKey = "Res_StylusLower";
            this.grbTitle_Lower.Size = new System.Drawing.Size(206, 173);
            this.grbTitle_Lower.TabIndex = 33;
            this.grbTitle_Lower.TabStop = false;
            this.grbTitle_Lower.Text = "触針下向き";
            // 
            // grbStylusRadiusR
            // 
            this.grbStylusRadiusR.Controls.Add(this.txtRadiusR);
            this.grbStylusRadiusR.Location = new System.Drawing.Point(6, 120);
            this.grbStylusRadiusR.Name = "grbStylusRadiusR";
            this.grbStylusRadiusR.ResKey = "Res_StylusRadiusR";
            this.grbStylusRadiusR.Size = new System.Drawing.Size(193, 45);
            this.grbStylusRadiusR.TabIndex = 32;
            this.grbStylusRadiusR.TabStop = false;
            this.grbStylusRadiusR.Text = "触針先端半径幅";
            // 
            // txtRadiusR
            // 
            this.txtRadiusR.CalculatorResKey = "Res_StylusRadiusR";
            this.txtRadiusR.CalculatorString = null;
            this.txtRadiusR.IsNonZero = false;
            this.txtRadiusR.Location = new System.Drawing.Point(65, 18);
            this.txtRadiusR.Name = "txtRadiusR";
            this.txtRadiusR.Size = new System.Drawing.Size(115, 19);
            this.txtRadiusR.TabIndex = 2;
            this.txtRadiusR.TabStop = false;
            // 
            // grbArmHeight
            // 
            this.grbArmHeight.Controls.Add(this.txtArmHeight);
            this.grbArmHeight.Location = new System.Drawing.Point(6, 18);
            this.grbArmHeight.Name = "grbArmHeight";
            this.grbArmHeight.ResKey = "Res_ArmHeight";
            this.grbArmHeight.Size = new System.Drawing.Size(193, 45);
            this.grbArmHeight.TabIndex = 35;
            this.grbArmHeight.TabStop = false;
            this.grbArmHeight.Text = "アーム高さ(LV)";
            // 
            // txtArmHeight
            // 
            this.txtArmHeight.CalculatorResKey = "Res_ArmHeight";
            this.txtArmHeight.CalculatorString = null;
            this.txtArmHeight.IsNonZero = false;
            this.txtArmHeight.Location = new System.Drawing.Point(65, 18);
            this.txtArmHeight.Name = "txtArmHeight";
            this.txtArmHeight.Size = new System.Drawing.Size(115, 19);
            this.txtArmHeight.TabIndex = 2;
            this.txtArmHeight.TabStop = false;
            // 
            // grbZCoefficient
            // 
            this.grbZCoefficient.Controls.Add(this.txtZCoefficient);
            this.grbZCoefficient.Location = new System.Drawing.Point(6, 69);
            this.grbZCoefficient.Name = "grbZCoefficient";
            this.grbZCoefficient.ResKey = "Res_VerticalSensibilityCoefficientK";
            this.grbZCoefficient.Size = new System.Drawing.Size(193, 45);
            this.grbZCoefficient.TabIndex = 35;
            this.grbZCoefficient.TabStop = false;
            this.grbZCoefficient.Text = "縦軸感度係数(K)";
            // 
            // txtZCoefficient
            // 
            this.txtZCoefficient.CalculatorResKey = "Res_VerticalSensibilityCoefficientK";
            this.txtZCoefficient.CalculatorString = null;
            this.txtZCoefficient.IsNonZero = false;
            this.txtZCoefficient.Location = new System.Drawing.Point(65, 18);
            this.txtZCoefficient.Name = "txtZCoefficient";
            this.txtZCoefficient.Size = new System.Drawing.Size(115, 19);
            this.txtZCoefficient.TabIndex = 2;
            this.txtZCoefficient.TabStop = false;
            // 
            // grbAvgWidth
            // 
            this.grbAvgWidth.Controls.Add(this.txtAvgWidth);
            this.grbAvgWidth.Location = new System.Drawing.Point(3, 218);
            this.grbAvgWidth.Name = "grbAvgWidth";
            this.grbAvgWidth.ResKey = "Res_MeanValue";
            this.grbAvgWidth.Size = new System.Drawing.Size(427, 45);
            this.grbAvgWidth.TabIndex = 35;
            this.grbAvgWidth.TabStop = false;
            this.grbAvgWidth.Text = "平均値幅";
            // 
            // txtAvgWidth
            // 
            this.txtAvgWidth.CalculatorResKey = "Res_MeanValue";
            this.txtAvgWidth.CalculatorString = null;
            this.txtAvgWidth.IsNonZero = false;
            this.txtAvgWidth.Location = new System.Drawing.Point(71, 18);
            this.txtAvgWidth.Name = "txtAvgWidth";
            this.txtAvgWidth.Size = new System.Drawing.Size(115, 19);
            this.txtAvgWidth.TabIndex = 2;
            this.txtAvgWidth.TabStop = false;
            // 
            // grbTitle_Upper
            // 
            this.grbTitle_Upper.Controls.Add(this.grbStylusRadiusR_Upper);
            this.grbTitle_Upper.Controls.Add(this.grbArmHeight_Upper);
            this.grbTitle_Upper.Controls.Add(this.grbZCoefficient_Upper);
            this.grbTitle_Upper.Location = new System.Drawing.Point(223, 269);
            this.grbTitle_Upper.Name = "grbTitle_Upper";
            this.grbTitle_Upper.ResKey = "Res_StylusUpper";
            this.grbTitle_Upper.Size = new System.Drawing.Size(206, 173);
            this.grbTitle_Upper.TabIndex = 36;
            this.grbTitle_Upper.TabStop = false;
            this.grbTitle_Upper.Text = "触針上向き";
            // 
            // grbStylusRadiusR_Upper
            // 
            this.grbStylusRadiusR_Upper.Controls.Add(this.txtRadiusR_Upper);
            this.grbStylusRadiusR_Upper.Location = new System.Drawing.Point(6, 120);
            this.grbStylusRadiusR_Upper.Name = "grbStylusRadiusR_Upper";
            this.grbStylusRadiusR_Upper.ResKey = "Res_StylusRadiusR";
            this.grbStylusRadiusR_Upper.Size = new System.Drawing.Size(193, 45);
            this.grbStylusRadiusR_Upper.TabIndex = 32;
            this.grbStylusRadiusR_Upper.TabStop = false;
            this.grbStylusRadiusR_Upper.Text = "触針先端半径幅";
            // 
            // txtRadiusR_Upper
            // 
            this.txtRadiusR_Upper.CalculatorResKey = "Res_StylusRadiusR";
            this.txtRadiusR_Upper.CalculatorString = null;
            this.txtRadiusR_Upper.IsNonZero = false;
            this.txtRadiusR_Upper.Location = new System.Drawing.Point(65, 18);
            this.txtRadiusR_Upper.Name = "txtRadiusR_Upper";
            this.txtRadiusR_Upper.Size = new System.Drawing.Size(115, 19);
            this.txtRadiusR_Upper.TabIndex = 2;
            this.txtRadiusR_Upper.TabStop = false;
            // 
            // grbArmHeight_Upper
            // 
            this.grbArmHeight_Upper.Controls.Add(this.txtArmHeight_Upper);
            this.grbArmHeight_Upper.Location = new System.Drawing.Point(6, 18);
            this.grbArmHeight_Upper.Name = "grbArmHeight_Upper";
            this.grbArmHeight_Upper.ResKey = "Res_ArmHeight";
            this.grbArmHeight_Upper.Size = new System.Drawing.Size(193, 45);
            this.grbArmHeight_Upper.TabIndex = 35;
            this.grbArmHeight_Upper.TabStop = false;
            this.grbArmHeight_Upper.Text = "アーム高さ(LV)";
            // 
            // txtArmHeight_Upper
            // 
            this.txtArmHeight_Upper.CalculatorResKey = "Res_ArmHeight";
            this.txtArmHeight_Upper.CalculatorString = null;
            this.txtArmHeight_Upper.IsNonZero = false;
            this.txtArmHeight_Upper.Location = new System.Drawing.Point(65, 18);
            this.txtArmHeight_Upper.Name = "txtArmHeight_Upper";
            this.txtArmHeight_Upper.Size = new System.Drawing.Size(115, 19);
            this.txtArmHeight_Upper.TabIndex = 2;
            this.txtArmHeight_Upper.TabStop = false;
            // 
            // grbZCoefficient_Upper
            // 
            this.grbZCoefficient_Upper.Controls.Add(this.txtZCoefficient_Upper);
            this.grbZCoefficient_Upper.Location = new System.Drawing.Point(6, 69);
            this.grbZCoefficient_Upper.Name = "grbZCoefficient_Upper";
            this.grbZCoefficient_Upper.ResKey = "Res_VerticalSensibilityCoefficientK";
            this.grbZCoefficient_Upper.Size = new System.Drawing.Size(193, 45);
            this.grbZCoefficient_Upper.TabIndex = 35;
            this.grbZCoefficient_Upper.TabStop = false;
            this.grbZCoefficient_Upper.Text = "縦軸感度係数(K)";
            // 
            // txtZCoefficient_Upper
            // 
            this.txtZCoefficient_Upper.CalculatorResKey = "Res_VerticalSensibilityCoefficientK";
            this.txtZCoefficient_Upper.CalculatorString = null;
            this.txtZCoefficient_Upper.IsNonZero = false;
            this.txtZCoefficient_Upper.Location = new System.Drawing.Point(65, 18);
            this.txtZCoefficient_Upper.Name = "txtZCoefficient_Upper";
            this.txtZCoefficient_Upper.Size = new System.Drawing.Size(115, 19);
            this.txtZCoefficient_Upper.TabIndex = 2;
            this.txtZCoefficient_Upper.TabStop = false;
            // 
            // CtlTStylusRadiusInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbTitle_Upper);
            this.Controls.Add(this.grbAvgWidth);
            this.Controls.Add(this.grbTitle_Lower);
            this.Controls.Add(this.grbArmLength);
            this.Controls.Add(this.picStylusRadius);
            this.Name = "CtlTStylusRadiusInfo";
            this.Size = new System.Drawing.Size(430, 446);
            ((System.ComponentModel.ISupportInitialize)(this.picStylusRadius)).EndInit();
            this.grbArmLength.ResumeLayout(false);
            this.grbTitle_Lower.ResumeLayout(false);
            this.grbStylusRadiusR.ResumeLayout(false);
            this.grbArmHeight.ResumeLayout(false);
            this.grbZCoefficient.ResumeLayout(false);
            this.grbAvgWidth.ResumeLayout(false);
            this.grbTitle_Upper.ResumeLayout(false);
            this.grbStylusRadiusR_Upper.ResumeLayout(false);
            this.grbArmHeight_Upper.ResumeLayout(false);
            this.grbZCoefficient_Upper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox picStylusRadius;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbArmLength;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtArmLength;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbTitle_Lower;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbStylusRadiusR;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtRadiusR;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbArmHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtArmHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbZCoefficient;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtZCoefficient;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbAvgWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtAvgWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbTitle_Upper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbStylusRadiusR_Upper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtRadiusR_Upper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbArmHeight_Upper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtArmHeight_Upper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbZCoefficient_Upper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtZCoefficient_Upper;

    }
}
