namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData
{
    /// <summary>
    /// シリンダデータ取込み条件コントロールクラス
    /// </summary>
    partial class CtlCylinderDataImportCond
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbCylinderData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkCylinderDataImport = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.ctlXInputUnit = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlRadiusValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grbCylinderData.SuspendLayout();
            this.SuspendLayout();
            //
            // grbCylinderData
            //
            this.grbCylinderData.Controls.Add(this.chkCylinderDataImport);
            this.grbCylinderData.Controls.Add(this.ctlXInputUnit);
            this.grbCylinderData.Controls.Add(this.ctlRadiusValue);
            this.grbCylinderData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbCylinderData.Location = new System.Drawing.Point(0, 0);
            this.grbCylinderData.Name = "grbCylinderData";
            this.grbCylinderData.ResKey = "Res_CylinderData";
            this.grbCylinderData.Size = new System.Drawing.Size(212, 128);
            this.grbCylinderData.TabIndex = 0;
            this.grbCylinderData.TabStop = false;
            this.grbCylinderData.Text = "シリンダデータ";
            //
            // chkCylinderDataImport
            //
            this.chkCylinderDataImport.AutoSize = true;
            this.chkCylinderDataImport.Location = new System.Drawing.Point(6, 18);
            this.chkCylinderDataImport.Name = "chkCylinderDataImport";
            this.chkCylinderDataImport.ResKey = "Res_CylinderDataImport";
            this.chkCylinderDataImport.Size = new System.Drawing.Size(160, 16);
            this.chkCylinderDataImport.Text = "シリンダデータ取込み";
            this.chkCylinderDataImport.UseVisualStyleBackColor = true;
            this.chkCylinderDataImport.TabIndex = 0;
            this.chkCylinderDataImport.CheckedChanged += new System.EventHandler(this.chkCylinderDataImport_CheckedChanged);
            //
            // ctlXInputUnit
            //
            this.ctlXInputUnit.LabelResKey = "Res_XInputUnit";
            this.ctlXInputUnit.LabelText = "X入力単位";
            this.ctlXInputUnit.Location = new System.Drawing.Point(6, 42);
            this.ctlXInputUnit.Name = "ctlXInputUnit";
            this.ctlXInputUnit.Size = new System.Drawing.Size(200, 34);
            this.ctlXInputUnit.TabIndex = 1;
            //
            // ctlRadiusValue
            //
            this.ctlRadiusValue.CalculatorResKey = "Res_Radius";
            this.ctlRadiusValue.LabelResKey = "Res_Radius";
            this.ctlRadiusValue.LabelText = "半径";
            this.ctlRadiusValue.Location = new System.Drawing.Point(6, 82);
            this.ctlRadiusValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlRadiusValue.Name = "ctlRadiusValue";
            this.ctlRadiusValue.Size = new System.Drawing.Size(200, 34);
            this.ctlRadiusValue.TabStop = false;
            this.ctlRadiusValue.TabIndex = 2;
            //
            // CtlCylinderDataImportCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbCylinderData);
            this.Name = "CtlCylinderDataImportCond";
            this.Size = new System.Drawing.Size(212, 128);
            this.grbCylinderData.ResumeLayout(false);
            this.grbCylinderData.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbCylinderData;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkCylinderDataImport;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlXInputUnit;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlRadiusValue;
    }
}
