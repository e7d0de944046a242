namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EffectiveRange
{
    /// <summary>
    /// 有効範囲コントロールクラス
    /// </summary>
    partial class CtlEffectiveRangeCond
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlInputDoubleEffectRangePoint = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlInputDoubleEffectRangePoint
            // 
            this.ctlInputDoubleEffectRangePoint.CalculatorResKey = "Res_EffectRangePoint";
            this.ctlInputDoubleEffectRangePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlInputDoubleEffectRangePoint.LabelResKey = "Res_EffectRangePoint";
            this.ctlInputDoubleEffectRangePoint.LabelText = "対応点有効幅";
            this.ctlInputDoubleEffectRangePoint.Location = new System.Drawing.Point(0, 0);
            this.ctlInputDoubleEffectRangePoint.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleEffectRangePoint.Name = "ctlInputDoubleEffectRangePoint";
            this.ctlInputDoubleEffectRangePoint.Size = new System.Drawing.Size(130, 34);
            this.ctlInputDoubleEffectRangePoint.TabIndex = 0;
            this.ctlInputDoubleEffectRangePoint.TabStop = false;
            // 
            // CtlEffectiveRangeCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlInputDoubleEffectRangePoint);
            this.Name = "CtlEffectiveRangeCond";
            this.Size = new System.Drawing.Size(130, 34);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 対応点有効幅
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlInputDoubleEffectRangePoint;
    }
}
