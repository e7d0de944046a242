namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    partial class CtlCoordinateAngleCondview
    {
        private System.ComponentModel.IContainer components = null;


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
            this.ctlAngleValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlAngleValue
            // 
            this.ctlAngleValue.CalculatorResKey = "Res_AngleValue";
            this.ctlAngleValue.LabelResKey = "Res_AngleValue";
            this.ctlAngleValue.LabelText = "**[1]Res_AngleValue**";
            this.ctlAngleValue.Location = new System.Drawing.Point(4, 4);
            this.ctlAngleValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleValue.Name = "ctlAngleValue";
            this.ctlAngleValue.Size = new System.Drawing.Size(150, 34);
            this.ctlAngleValue.TabIndex = 0;
            this.ctlAngleValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlCoordinateAngleCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAngleValue);
            this.Name = "CtlCoordinateAngleCondview";
            this.Size = new System.Drawing.Size(157, 54);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleValue;







    }
}
