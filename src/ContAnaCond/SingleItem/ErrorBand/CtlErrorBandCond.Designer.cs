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
            this.grbRect = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlRectVerticalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRectVerticalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRectHorizontalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRectHorizontalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbPolar = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlAngleRadius = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlAngleTheta = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarVerticalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarVerticalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarHorizontalWidth = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPolarHorizontalHeight = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbRect.SuspendLayout();
            this.grbPolar.SuspendLayout();
            this.SuspendLayout();
            //
            // grbRect
            //
            this.grbRect.Controls.Add(this.ctlRectVerticalWidth);
            this.grbRect.Controls.Add(this.ctlRectVerticalHeight);
            this.grbRect.Controls.Add(this.ctlRectHorizontalWidth);
            this.grbRect.Controls.Add(this.ctlRectHorizontalHeight);
            this.grbRect.Dock = System.Windows.Forms.DockStyle.Left;
            this.grbRect.Name = "grbRect";
            this.grbRect.ResKey = "Res_ErrorBandRect";
            this.grbRect.Size = new System.Drawing.Size(213, 274);
            this.grbRect.TabIndex = 0;
            this.grbRect.TabStop = false;
            this.grbRect.Text = "XY 絶対誤差";
            //
            // ctlRectVerticalWidth
            //
            this.ctlRectVerticalWidth.CalculatorResKey = "Res_RectVerticalWidth";
            this.ctlRectVerticalWidth.LabelResKey = "Res_RectVerticalWidth";
            this.ctlRectVerticalWidth.LabelText = "下限幅";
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
            this.ctlRectVerticalHeight.LabelText = "下限高さ";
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
            this.ctlRectHorizontalWidth.LabelText = "上限幅";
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
            this.ctlRectHorizontalHeight.LabelText = "上限高さ";
            this.ctlRectHorizontalHeight.Location = new System.Drawing.Point(6, 138);
            this.ctlRectHorizontalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRectHorizontalHeight.Name = "ctlRectHorizontalHeight";
            this.ctlRectHorizontalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlRectHorizontalHeight.TabStop = false;
            this.ctlRectHorizontalHeight.TabIndex = 3;
            //
            // grbPolar
            //
            this.grbPolar.Controls.Add(this.ctlAngleRadius);
            this.grbPolar.Controls.Add(this.ctlAngleTheta);
            this.grbPolar.Controls.Add(this.ctlPolarVerticalWidth);
            this.grbPolar.Controls.Add(this.ctlPolarVerticalHeight);
            this.grbPolar.Controls.Add(this.ctlPolarHorizontalWidth);
            this.grbPolar.Controls.Add(this.ctlPolarHorizontalHeight);
            this.grbPolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbPolar.Name = "grbPolar";
            this.grbPolar.ResKey = "Res_ErrorBandPolar";
            this.grbPolar.Size = new System.Drawing.Size(213, 274);
            this.grbPolar.TabIndex = 1;
            this.grbPolar.TabStop = false;
            this.grbPolar.Text = "極座標";
            //
            // ctlAngleRadius
            //
            this.ctlAngleRadius.CalculatorResKey = "Res_AngleRadius";
            this.ctlAngleRadius.LabelResKey = "Res_AngleRadius";
            this.ctlAngleRadius.LabelText = "半径誤差下限幅";
            this.ctlAngleRadius.Location = new System.Drawing.Point(6, 18);
            this.ctlAngleRadius.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleRadius.Name = "ctlAngleRadius";
            this.ctlAngleRadius.Size = new System.Drawing.Size(200, 34);
            this.ctlAngleRadius.TabStop = false;
            this.ctlAngleRadius.TabIndex = 0;
            //
            // ctlAngleTheta
            //
            this.ctlAngleTheta.CalculatorResKey = "Res_AngleTheta";
            this.ctlAngleTheta.LabelResKey = "Res_AngleTheta";
            this.ctlAngleTheta.LabelText = "角度方向誤差上限幅";
            this.ctlAngleTheta.Location = new System.Drawing.Point(6, 58);
            this.ctlAngleTheta.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleTheta.Name = "ctlAngleTheta";
            this.ctlAngleTheta.Size = new System.Drawing.Size(200, 34);
            this.ctlAngleTheta.TabStop = false;
            this.ctlAngleTheta.TabIndex = 1;
            //
            // ctlPolarVerticalWidth
            //
            this.ctlPolarVerticalWidth.CalculatorResKey = "Res_PolarVerticalWidth";
            this.ctlPolarVerticalWidth.LabelResKey = "Res_PolarVerticalWidth";
            this.ctlPolarVerticalWidth.LabelText = "法線誤差幅";
            this.ctlPolarVerticalWidth.Location = new System.Drawing.Point(6, 98);
            this.ctlPolarVerticalWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarVerticalWidth.Name = "ctlPolarVerticalWidth";
            this.ctlPolarVerticalWidth.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarVerticalWidth.TabStop = false;
            this.ctlPolarVerticalWidth.TabIndex = 2;
            //
            // ctlPolarVerticalHeight
            //
            this.ctlPolarVerticalHeight.CalculatorResKey = "Res_PolarVerticalHeight";
            this.ctlPolarVerticalHeight.LabelResKey = "Res_PolarVerticalHeight";
            this.ctlPolarVerticalHeight.LabelText = "法線誤差下限高さ";
            this.ctlPolarVerticalHeight.Location = new System.Drawing.Point(6, 138);
            this.ctlPolarVerticalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarVerticalHeight.Name = "ctlPolarVerticalHeight";
            this.ctlPolarVerticalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarVerticalHeight.TabStop = false;
            this.ctlPolarVerticalHeight.TabIndex = 3;
            //
            // ctlPolarHorizontalWidth
            //
            this.ctlPolarHorizontalWidth.CalculatorResKey = "Res_PolarHorizontalWidth";
            this.ctlPolarHorizontalWidth.LabelResKey = "Res_PolarHorizontalWidth";
            this.ctlPolarHorizontalWidth.LabelText = "角度方向誤差幅";
            this.ctlPolarHorizontalWidth.Location = new System.Drawing.Point(6, 178);
            this.ctlPolarHorizontalWidth.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarHorizontalWidth.Name = "ctlPolarHorizontalWidth";
            this.ctlPolarHorizontalWidth.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarHorizontalWidth.TabStop = false;
            this.ctlPolarHorizontalWidth.TabIndex = 4;
            //
            // ctlPolarHorizontalHeight
            //
            this.ctlPolarHorizontalHeight.CalculatorResKey = "Res_PolarHorizontalHeight";
            this.ctlPolarHorizontalHeight.LabelResKey = "Res_PolarHorizontalHeight";
            this.ctlPolarHorizontalHeight.LabelText = "角度方向誤差上限高さ";
            this.ctlPolarHorizontalHeight.Location = new System.Drawing.Point(6, 218);
            this.ctlPolarHorizontalHeight.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPolarHorizontalHeight.Name = "ctlPolarHorizontalHeight";
            this.ctlPolarHorizontalHeight.Size = new System.Drawing.Size(200, 34);
            this.ctlPolarHorizontalHeight.TabStop = false;
            this.ctlPolarHorizontalHeight.TabIndex = 5;
            //
            // CtlErrorBandCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbPolar);
            this.Controls.Add(this.grbRect);
            this.Name = "CtlErrorBandCond";
            this.Size = new System.Drawing.Size(426, 274);
            this.grbRect.ResumeLayout(false);
            this.grbPolar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbRect;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectVerticalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectVerticalHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectHorizontalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRectHorizontalHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbPolar;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleRadius;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleTheta;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarVerticalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarVerticalHeight;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarHorizontalWidth;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPolarHorizontalHeight;
    }
}
