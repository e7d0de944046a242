namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    partial class CtlScrewDiameterCond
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlExclusionInSide = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlExclusionOutSide = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlThreshold = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPeakValleyRadioButtonUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButtonListGroupTitleC();
            this.ctlPeakValleyRadioButtonLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButtonListGroupTitleC();
            this.SuspendLayout();
            // 
            // ctlExclusionInSide
            // 
            this.ctlExclusionInSide.CalculatorResKey = "Res_ExclusionInside";
            this.ctlExclusionInSide.LabelResKey = "Res_ExclusionInside";
            this.ctlExclusionInSide.LabelText = "**[E_Init]Res_ExclusionInside**";
            this.ctlExclusionInSide.Location = new System.Drawing.Point(5, 95);
            this.ctlExclusionInSide.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlExclusionInSide.Name = "ctlExclusionInSide";
            this.ctlExclusionInSide.Size = new System.Drawing.Size(165, 38);
            this.ctlExclusionInSide.TabIndex = 4;
            this.ctlExclusionInSide.TabStop = false;
            // 
            // ctlExclusionOutSide
            // 
            this.ctlExclusionOutSide.CalculatorResKey = "Res_ExclusionOutside";
            this.ctlExclusionOutSide.LabelResKey = "Res_ExclusionOutside";
            this.ctlExclusionOutSide.LabelText = "**[E_Init]Res_ExclusionOutside**";
            this.ctlExclusionOutSide.Location = new System.Drawing.Point(5, 50);
            this.ctlExclusionOutSide.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlExclusionOutSide.Name = "ctlExclusionOutSide";
            this.ctlExclusionOutSide.Size = new System.Drawing.Size(165, 38);
            this.ctlExclusionOutSide.TabIndex = 3;
            this.ctlExclusionOutSide.TabStop = false;
            // 
            // ctlThreshold
            // 
            this.ctlThreshold.CalculatorResKey = "Res_Threshold";
            this.ctlThreshold.LabelResKey = "Res_Threshold";
            this.ctlThreshold.LabelText = "**[E_Init]Res_Threshold**";
            this.ctlThreshold.Location = new System.Drawing.Point(5, 5);
            this.ctlThreshold.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlThreshold.Name = "ctlThreshold";
            this.ctlThreshold.Size = new System.Drawing.Size(165, 38);
            this.ctlThreshold.TabIndex = 2;
            this.ctlThreshold.TabStop = false;
            this.ctlThreshold.TextChange += new System.EventHandler<System.EventArgs>(this.CondChange);
            // 
            // ctlPeakValleyRadioButtonUpper
            // 
            this.ctlPeakValleyRadioButtonUpper.Location = new System.Drawing.Point(5, 139);
            this.ctlPeakValleyRadioButtonUpper.Name = "ctlPeakValleyRadioButtonUpper";
            this.ctlPeakValleyRadioButtonUpper.SelectValue = null;
            this.ctlPeakValleyRadioButtonUpper.Size = new System.Drawing.Size(165, 66);
            this.ctlPeakValleyRadioButtonUpper.TabIndex = 5;
            // 
            // ctlPeakValleyRadioButtonLower
            // 
            this.ctlPeakValleyRadioButtonLower.Location = new System.Drawing.Point(5, 211);
            this.ctlPeakValleyRadioButtonLower.Name = "ctlPeakValleyRadioButtonLower";
            this.ctlPeakValleyRadioButtonLower.SelectValue = null;
            this.ctlPeakValleyRadioButtonLower.Size = new System.Drawing.Size(165, 66);
            this.ctlPeakValleyRadioButtonLower.TabIndex = 6;
            // 
            // CtlScrewDiameterCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPeakValleyRadioButtonLower);
            this.Controls.Add(this.ctlPeakValleyRadioButtonUpper);
            this.Controls.Add(this.ctlExclusionInSide);
            this.Controls.Add(this.ctlExclusionOutSide);
            this.Controls.Add(this.ctlThreshold);
            this.Location = new System.Drawing.Point(1, 1);
            this.Name = "CtlScrewDiameterCond";
            this.Size = new System.Drawing.Size(175, 289);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlThreshold;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlExclusionOutSide;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlExclusionInSide;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButtonListGroupTitleC ctlPeakValleyRadioButtonUpper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButtonListGroupTitleC ctlPeakValleyRadioButtonLower;
    }
}
