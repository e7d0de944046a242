namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    partial class CtlPointCalcCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlPointDirection = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.SuspendLayout();
            //
            // ctlPointDirection
            //
            this.ctlPointDirection.Location = new System.Drawing.Point(3, 3);
            this.ctlPointDirection.Name = "ctlPointDirection";
            this.ctlPointDirection.Size = new System.Drawing.Size(200, 34);
            this.ctlPointDirection.TabIndex = 0;
            this.ctlPointDirection.LabelResKey = "Res_PointDirection";
            this.ctlPointDirection.LabelText = "方向";
            //
            // CtlPointCalcCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPointDirection);
            this.Name = "CtlPointCalcCond";
            this.Size = new System.Drawing.Size(206, 43);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlPointDirection;
    }
}
