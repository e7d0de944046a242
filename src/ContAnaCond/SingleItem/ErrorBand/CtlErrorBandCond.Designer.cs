namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand
{
    /// <summary>
    /// 誤差帯条件コントロールクラス
    /// </summary>
    partial class CtlErrorBandCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbErrorBand = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlRectVerticalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRectVerticalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRectHorizontalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRectHorizontalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlAngleRadius = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlAngleTheta = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarVerticalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarVerticalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarHorizontalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarHorizontalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbErrorBand.SuspendLayout();
            this.SuspendLayout();
            //
            // grbErrorBand
            //
            this.grbErrorBand.Controls.Add(this.ctlRectVerticalWidth);
            this.grbErrorBand.Controls.Add(this.ctlRectVerticalHeight);
            this.grbErrorBand.Controls.Add(this.ctlRectHorizontalWidth);
            this.grbErrorBand.Controls.Add(this.ctlRectHorizontalHeight);
            this.grbErrorBand.Controls.Add(this.ctlAngleRadius);
            this.grbErrorBand.Controls.Add(this.ctlAngleTheta);
            this.grbErrorBand.Controls.Add(this.ctlPolarVerticalWidth);
            this.grbErrorBand.Controls.Add(this.ctlPolarVerticalHeight);
            this.grbErrorBand.Controls.Add(this.ctlPolarHorizontalWidth);
            this.grbErrorBand.Controls.Add(this.ctlPolarHorizontalHeight);
            this.grbErrorBand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbErrorBand.Location = new System.Drawing.Point(0, 0);
            this.grbErrorBand.Name = "grbErrorBand";
            this.grbErrorBand.ResKey = "Res_ErrorBand";
            this.grbErrorBand.Size = new System.Drawing.Size(212, 424);
            this.grbErrorBand.TabIndex = 0;
            this.grbErrorBand.TabStop = false;
            this.grbErrorBand.Text = "誤差帯";
            //
            // ctlRectVerticalWidth
            //
            this.ctlRectVerticalWidth.CalculatorResKey = "Res_RectVerticalWidth";
            this.ctlRectVerticalWidth.LabelResKey = "Res_RectVerticalWidth";
            this.ctlRectVerticalWidth.LabelText = "XY 絶対誤差下限幅";
            this.ctlRectVerticalWidth.Location = new System.Drawing.Point(6, 18);
            this.ctlRectVerticalWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRectVerticalWidth.Name = "ctlRectVerticalWidth";
            this.ctlRectVerticalWidth.Size = new System.Drawing.Size(200, 34);
            this.ctlRectVerticalWidth.TabStop = false;
            this.ctlRectVerticalWidth.TabIndex = 0;
            //
            // ctlRectVerticalHeight
            //
            this.ctlRectVerticalHeight.CalculatorResKey = "Res_RectVerticalHeight";
            this.ctlRectVerticalHeight.LabelResKey = "Res_RectVerticalHeight";
            this.ctlRectVerticalHeight.LabelText = "XY 絶対誤差下限高さ";
            this.ctlRectVerticalHeight.Location = new System.Drawing.Point(6, 58);
            this.ctlRectVerticalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRectVerticalHeight.Name = "ctlRectVerticalHeight";
            this.ctlRectVerticalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlRectVerticalHeight.TabStop = false;
            this.ctlRectVerticalHeight.TabIndex = 1;
            //
            // ctlRectHorizontalWidth
            //
            this.ctlRectHorizontalWidth.CalculatorResKey = "Res_RectHorizontalWidth";
            this.ctlRectHorizontalWidth.LabelResKey = "Res_RectHorizontalWidth";
            this.ctlRectHorizontalWidth.LabelText = "XY 絶対誤差上限幅";
            this.ctlRectHorizontalWidth.Location = new System.Drawing.Point(6, 98);
            this.ctlRectHorizontalWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRectHorizontalWidth.Name = "ctlRectHorizontalWidth";
            this.ctlRectHorizontalWidth.Size = new System.Drawing.Size(200, 34);
            this.ctlRectHorizontalWidth.TabStop = false;
            this.ctlRectHorizontalWidth.TabIndex = 2;
            //
            // ctlRectHorizontalHeight
            //
            this.ctlRectHorizontalHeight.CalculatorResKey = "Res_RectHorizontalHeight";
            this.ctlRectHorizontalHeight.LabelResKey = "Res_RectHorizontalHeight";
            this.ctlRectHorizontalHeight.LabelText = "XY 絶対誤差上限高さ";
            this.ctlRectHorizontalHeight.Location = new System.Drawing.Point(6, 138);
            this.ctlRectHorizontalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRectHorizontalHeight.Name = "ctlRectHorizontalHeight";
            this.ctlRectHorizontalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlRectHorizontalHeight.TabStop = false;
            this.ctlRectHorizontalHeight.TabIndex = 3;
            //
            // ctlAngleRadius
            //
            this.ctlAngleRadius.CalculatorResKey = "Res_AngleRadius";
            this.ctlAngleRadius.LabelResKey = "Res_AngleRadius";
            this.ctlAngleRadius.LabelText = "極座標 半径誤差下限幅";
            this.ctlAngleRadius.Location = new System.Drawing.Point(6, 178);
            this.ctlAngleRadius.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleRadius.Name = "ctlAngleRadius";
            this.ctlAngleRadius.Size = new System.Drawing.Size(200, 34);
            this.ctlAngleRadius.TabStop = false;
            this.ctlAngleRadius.TabIndex = 4;
            //
            // ctlAngleTheta
            //
            this.ctlAngleTheta.CalculatorResKey = "Res_AngleTheta";
            this.ctlAngleTheta.LabelResKey = "Res_AngleTheta";
            this.ctlAngleTheta.LabelText = "極座標 角度方向誤差上限幅";
            this.ctlAngleTheta.Location = new System.Drawing.Point(6, 218);
            this.ctlAngleTheta.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleTheta.Name = "ctlAngleTheta";
            this.ctlAngleTheta.Size = new System.Drawing.Size(200, 34);
            this.ctlAngleTheta.TabStop = false;
            this.ctlAngleTheta.TabIndex = 5;
            //
            // ctlPolarVerticalWidth
            //
            this.ctlPolarVerticalWidth.CalculatorResKey = "Res_PolarVerticalWidth";
            this.ctlPolarVerticalWidth.LabelResKey = "Res_PolarVerticalWidth";
            this.ctlPolarVerticalWidth.LabelText = "極座標 法線誤差幅";
            this.ctlPolarVerticalWidth.Location = new System.Drawing.Point(6, 258);
            this.ctlPolarVerticalWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarVerticalWidth.Name = "ctlPolarVerticalWidth";
            this.ctlPolarVerticalWidth.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarVerticalWidth.TabStop = false;
            this.ctlPolarVerticalWidth.TabIndex = 6;
            //
            // ctlPolarVerticalHeight
            //
            this.ctlPolarVerticalHeight.CalculatorResKey = "Res_PolarVerticalHeight";
            this.ctlPolarVerticalHeight.LabelResKey = "Res_PolarVerticalHeight";
            this.ctlPolarVerticalHeight.LabelText = "極座標 法線誤差下限高さ";
            this.ctlPolarVerticalHeight.Location = new System.Drawing.Point(6, 298);
            this.ctlPolarVerticalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarVerticalHeight.Name = "ctlPolarVerticalHeight";
            this.ctlPolarVerticalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarVerticalHeight.TabStop = false;
            this.ctlPolarVerticalHeight.TabIndex = 7;
            //
            // ctlPolarHorizontalWidth
            //
            this.ctlPolarHorizontalWidth.CalculatorResKey = "Res_PolarHorizontalWidth";
            this.ctlPolarHorizontalWidth.LabelResKey = "Res_PolarHorizontalWidth";
            this.ctlPolarHorizontalWidth.LabelText = "極座標 角度方向誤差幅";
            this.ctlPolarHorizontalWidth.Location = new System.Drawing.Point(6, 338);
            this.ctlPolarHorizontalWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarHorizontalWidth.Name = "ctlPolarHorizontalWidth";
            this.ctlPolarHorizontalWidth.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarHorizontalWidth.TabStop = false;
            this.ctlPolarHorizontalWidth.TabIndex = 8;
            //
            // ctlPolarHorizontalHeight
            //
            this.ctlPolarHorizontalHeight.CalculatorResKey = "Res_PolarHorizontalHeight";
            this.ctlPolarHorizontalHeight.LabelResKey = "Res_PolarHorizontalHeight";
            this.ctlPolarHorizontalHeight.LabelText = "極座標 角度方向誤差上限高さ";
            this.ctlPolarHorizontalHeight.Location = new System.Drawing.Point(6, 378);
            this.ctlPolarHorizontalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarHorizontalHeight.Name = "ctlPolarHorizontalHeight";
            this.ctlPolarHorizontalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarHorizontalHeight.TabStop = false;
            this.ctlPolarHorizontalHeight.TabIndex = 9;
            //
            // CtlErrorBandCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbErrorBand);
            this.Name = "CtlErrorBandCond";
            this.Size = new System.Drawing.Size(212, 424);
            this.grbErrorBand.ResumeLayout(false);
            this.grbErrorBand.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbErrorBand;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectVerticalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectVerticalHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectHorizontalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectHorizontalHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleRadius;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleTheta;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarVerticalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarVerticalHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarHorizontalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarHorizontalHeight;
    }
}
