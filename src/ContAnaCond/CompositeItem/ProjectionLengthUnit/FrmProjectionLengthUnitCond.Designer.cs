namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit
{
    partial class FrmProjectionLengthUnitCond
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.ctlCylinderDataImportCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData.CtlCylinderDataImportCond();
            this.ctlLengthUnitRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit.CtlLengthUnitRadioButton();
            this.ctlProjectionMethodRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod.CtlProjectionMethodRadioButton();
            this.SuspendLayout();
            // 
            // ctlCylinderDataImportCond
            // 
            this.ctlCylinderDataImportCond.Location = new System.Drawing.Point(200, 12);
            this.ctlCylinderDataImportCond.Name = "ctlCylinderDataImportCond";
            this.ctlCylinderDataImportCond.Size = new System.Drawing.Size(239, 150);
            this.ctlCylinderDataImportCond.TabIndex = 2;
            // 
            // ctlLengthUnitRadioButton
            // 
            this.ctlLengthUnitRadioButton.Location = new System.Drawing.Point(15, 173);
            this.ctlLengthUnitRadioButton.Name = "ctlLengthUnitRadioButton";
            this.ctlLengthUnitRadioButton.Size = new System.Drawing.Size(180, 66);
            this.ctlLengthUnitRadioButton.TabIndex = 1;
            // 
            // ctlProjectionMethodRadioButton
            // 
            this.ctlProjectionMethodRadioButton.Location = new System.Drawing.Point(15, 12);
            this.ctlProjectionMethodRadioButton.Name = "ctlProjectionMethodRadioButton";
            this.ctlProjectionMethodRadioButton.Size = new System.Drawing.Size(180, 154);
            this.ctlProjectionMethodRadioButton.TabIndex = 0;
            // 
            // FrmProjectionLengthUnitCond
            // 
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(734, 338);
            this.Controls.Add(this.ctlCylinderDataImportCond);
            this.Controls.Add(this.ctlLengthUnitRadioButton);
            this.Controls.Add(this.ctlProjectionMethodRadioButton);
            this.HelpButtonVisible = true;
            this.MapId = 1612040100;
            this.Name = "FrmProjectionLengthUnitCond";
            this.ResKey = "Res_MeasureDataFile";
            this.Text = "輪郭測定データファイル読込み";
            this.Controls.SetChildIndex(this.ctlProjectionMethodRadioButton, 0);
            this.Controls.SetChildIndex(this.ctlLengthUnitRadioButton, 0);
            this.Controls.SetChildIndex(this.ctlCylinderDataImportCond, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit.CtlLengthUnitRadioButton ctlLengthUnitRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod.CtlProjectionMethodRadioButton ctlProjectionMethodRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData.CtlCylinderDataImportCond ctlCylinderDataImportCond;
    }
}
