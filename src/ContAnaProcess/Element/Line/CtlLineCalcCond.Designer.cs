namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    partial class CtlLineCalcCond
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

        private void InitializeComponent()
        {
            this.ctlLineCalcMethodRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod.CtlLineCalcMethodRadioButton();
            this.ctlLineGeometricRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric.CtlLineGeometricRadioButton();
            this.ctlAutoExpansionCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.CtlAutoExpansionCond();
            this.ctlMaxMinCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.CtlMaxMinCond();
            this.ctlAbnormalRemoveCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond();
            this.ctlAbsoluteDisplayCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlAbsoluteDisplayCond();
            this.chkLineDrawCalcScope = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.SuspendLayout();
            // 
            // ctlLineCalcMethodRadioButton
            // 
            this.ctlLineCalcMethodRadioButton.Location = new System.Drawing.Point(6, 103);
            this.ctlLineCalcMethodRadioButton.Name = "ctlLineCalcMethodRadioButton";
            this.ctlLineCalcMethodRadioButton.Size = new System.Drawing.Size(334, 64);
            this.ctlLineCalcMethodRadioButton.TabIndex = 2;
            // 
            // ctlLineGeometricRadioButton
            // 
            this.ctlLineGeometricRadioButton.Location = new System.Drawing.Point(4, 5);
            this.ctlLineGeometricRadioButton.Name = "ctlLineGeometricRadioButton";
            this.ctlLineGeometricRadioButton.Size = new System.Drawing.Size(334, 90);
            this.ctlLineGeometricRadioButton.TabIndex = 0;
            this.ctlLineGeometricRadioButton.SelectedChanged += new System.EventHandler(this.ctlLineGeometricRadioButton_SelectedChanged);
            // 
            // ctlAutoExpansionCond
            // 
            this.ctlAutoExpansionCond.Location = new System.Drawing.Point(345, 55);
            this.ctlAutoExpansionCond.Name = "ctlAutoExpansionCond";
            this.ctlAutoExpansionCond.Size = new System.Drawing.Size(431, 97);
            this.ctlAutoExpansionCond.TabIndex = 5;
            // 
            // ctlMaxMinCond
            // 
            this.ctlMaxMinCond.Location = new System.Drawing.Point(345, 5);
            this.ctlMaxMinCond.Name = "ctlMaxMinCond";
            this.ctlMaxMinCond.Size = new System.Drawing.Size(431, 44);
            this.ctlMaxMinCond.TabIndex = 4;
            // 
            // ctlAbnormalRemoveCond
            // 
            this.ctlAbnormalRemoveCond.Location = new System.Drawing.Point(7, 173);
            this.ctlAbnormalRemoveCond.Name = "ctlAbnormalRemoveCond";
            this.ctlAbnormalRemoveCond.Size = new System.Drawing.Size(334, 88);
            this.ctlAbnormalRemoveCond.TabIndex = 3;
            // 
            // ctlAbsoluteDisplayCond
            // 
            this.ctlAbsoluteDisplayCond.Location = new System.Drawing.Point(345, 158);
            this.ctlAbsoluteDisplayCond.Name = "ctlAbsoluteDisplayCond";
            this.ctlAbsoluteDisplayCond.Size = new System.Drawing.Size(431, 44);
            this.ctlAbsoluteDisplayCond.TabIndex = 6;
            // 
            // chkLineDrawCalcScope
            // 
            this.chkLineDrawCalcScope.AutoSize = true;
            this.chkLineDrawCalcScope.Location = new System.Drawing.Point(26, 67);
            this.chkLineDrawCalcScope.Name = "chkLineDrawCalcScope";
            this.chkLineDrawCalcScope.ResKey = "Res_LineDrawCalcScope";
            this.chkLineDrawCalcScope.Size = new System.Drawing.Size(139, 16);
            this.chkLineDrawCalcScope.TabIndex = 1;
            this.chkLineDrawCalcScope.Text = "計算範囲を線分で表示";
            this.chkLineDrawCalcScope.UseVisualStyleBackColor = true;
            // 
            // CtlLineCalcCond
            // 
            this.Controls.Add(this.chkLineDrawCalcScope);
            this.Controls.Add(this.ctlAbsoluteDisplayCond);
            this.Controls.Add(this.ctlLineCalcMethodRadioButton);
            this.Controls.Add(this.ctlAutoExpansionCond);
            this.Controls.Add(this.ctlMaxMinCond);
            this.Controls.Add(this.ctlAbnormalRemoveCond);
            this.Controls.Add(this.ctlLineGeometricRadioButton);
            this.Name = "CtlLineCalcCond";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond ctlAbnormalRemoveCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.CtlMaxMinCond ctlMaxMinCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.CtlAutoExpansionCond ctlAutoExpansionCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric.CtlLineGeometricRadioButton ctlLineGeometricRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod.CtlLineCalcMethodRadioButton ctlLineCalcMethodRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay.CtlAbsoluteDisplayCond ctlAbsoluteDisplayCond;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkLineDrawCalcScope;
    }
}
