namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter
{
    /// <summary>
    /// λsフィルタ条件コントロールクラス
    /// </summary>
    partial class CtlLambdaSFilterCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbLambdaSFilter = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlFilterType = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlCutOffValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlRobustSplineCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RobustSpline.CtlRobustSplineCond();
            this.grbLambdaSFilter.SuspendLayout();
            this.SuspendLayout();
            //
            // grbLambdaSFilter
            //
            this.grbLambdaSFilter.Controls.Add(this.ctlFilterType);
            this.grbLambdaSFilter.Controls.Add(this.ctlCutOffValue);
            this.grbLambdaSFilter.Controls.Add(this.ctlRobustSplineCond);
            this.grbLambdaSFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbLambdaSFilter.Location = new System.Drawing.Point(0, 0);
            this.grbLambdaSFilter.Name = "grbLambdaSFilter";
            this.grbLambdaSFilter.ResKey = "Res_LambdaSFilter";
            this.grbLambdaSFilter.Size = new System.Drawing.Size(212, 252);
            this.grbLambdaSFilter.TabIndex = 0;
            this.grbLambdaSFilter.TabStop = false;
            this.grbLambdaSFilter.Text = "λsフィルタ";
            //
            // ctlFilterType
            //
            this.ctlFilterType.LabelResKey = "Res_FilterType";
            this.ctlFilterType.LabelText = "フィルタ種別";
            this.ctlFilterType.Location = new System.Drawing.Point(6, 18);
            this.ctlFilterType.Name = "ctlFilterType";
            this.ctlFilterType.Size = new System.Drawing.Size(200, 34);
            this.ctlFilterType.TabIndex = 0;
            this.ctlFilterType.SelectedIndexChanged += new System.EventHandler<System.EventArgs>(this.ctlFilterType_SelectedIndexChanged);
            //
            // ctlCutOffValue
            //
            this.ctlCutOffValue.CalculatorResKey = "Res_CutOffValue";
            this.ctlCutOffValue.LabelResKey = "Res_CutOffValue";
            this.ctlCutOffValue.LabelText = "カットオフ値";
            this.ctlCutOffValue.Location = new System.Drawing.Point(6, 58);
            this.ctlCutOffValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCutOffValue.Name = "ctlCutOffValue";
            this.ctlCutOffValue.Size = new System.Drawing.Size(200, 34);
            this.ctlCutOffValue.TabStop = false;
            this.ctlCutOffValue.TabIndex = 1;
            //
            // ctlRobustSplineCond
            //
            this.ctlRobustSplineCond.Location = new System.Drawing.Point(6, 98);
            this.ctlRobustSplineCond.Name = "ctlRobustSplineCond";
            this.ctlRobustSplineCond.TabIndex = 2;
            //
            // CtlLambdaSFilterCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbLambdaSFilter);
            this.Name = "CtlLambdaSFilterCond";
            this.Size = new System.Drawing.Size(212, 252);
            this.grbLambdaSFilter.ResumeLayout(false);
            this.grbLambdaSFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbLambdaSFilter;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlFilterType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCutOffValue;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RobustSpline.CtlRobustSplineCond ctlRobustSplineCond;
    }
}
