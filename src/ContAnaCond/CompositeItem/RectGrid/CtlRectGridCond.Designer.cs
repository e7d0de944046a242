namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid
{
    partial class CtlRectGridCond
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.grpRectTypeGrid = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grpPolarTypeGrid = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlGridStandardTypeRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.CtlGridStandardTypeRadioButton();
            this.ctlPolarTypeGridCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlPolarTypeGridCond();
            this.ctlRectTypeGridCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlRectTypeGridCond();
            this.grpRectTypeGrid.SuspendLayout();
            this.grpPolarTypeGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRectTypeGrid
            // 
            this.grpRectTypeGrid.Controls.Add(this.ctlRectTypeGridCond);
            this.grpRectTypeGrid.Location = new System.Drawing.Point(3, 3);
            this.grpRectTypeGrid.Name = "grpRectTypeGrid";
            this.grpRectTypeGrid.ResKey = "Res_RectTypeGrid";
            this.grpRectTypeGrid.Size = new System.Drawing.Size(909, 165);
            this.grpRectTypeGrid.TabIndex = 0;
            this.grpRectTypeGrid.TabStop = false;
            this.grpRectTypeGrid.Text = "格子グリッド";
            // 
            // grpPolarTypeGrid
            // 
            this.grpPolarTypeGrid.Controls.Add(this.ctlPolarTypeGridCond);
            this.grpPolarTypeGrid.Location = new System.Drawing.Point(3, 174);
            this.grpPolarTypeGrid.Name = "grpPolarTypeGrid";
            this.grpPolarTypeGrid.ResKey = "Res_PolarTypeGrid";
            this.grpPolarTypeGrid.Size = new System.Drawing.Size(909, 165);
            this.grpPolarTypeGrid.TabIndex = 1;
            this.grpPolarTypeGrid.TabStop = false;
            this.grpPolarTypeGrid.Text = "放射グリッド";
            // 
            // ctlGridStandardTypeRadioButton
            // 
            this.ctlGridStandardTypeRadioButton.Location = new System.Drawing.Point(3, 345);
            this.ctlGridStandardTypeRadioButton.Name = "ctlGridStandardTypeRadioButton";
            this.ctlGridStandardTypeRadioButton.Size = new System.Drawing.Size(244, 66);
            this.ctlGridStandardTypeRadioButton.TabIndex = 2;
            this.ctlGridStandardTypeRadioButton.SelectedChanged += new System.EventHandler(this.rdbGridStandard_Changed);
            // 
            // ctlPolarTypeGridCond
            // 
            this.ctlPolarTypeGridCond.Location = new System.Drawing.Point(6, 18);
            this.ctlPolarTypeGridCond.Name = "ctlPolarTypeGridCond";
            this.ctlPolarTypeGridCond.Size = new System.Drawing.Size(894, 138);
            this.ctlPolarTypeGridCond.TabIndex = 0;
            // 
            // ctlRectTypeGridCond
            // 
            this.ctlRectTypeGridCond.Location = new System.Drawing.Point(6, 18);
            this.ctlRectTypeGridCond.Name = "ctlRectTypeGridCond";
            this.ctlRectTypeGridCond.Size = new System.Drawing.Size(894, 138);
            this.ctlRectTypeGridCond.TabIndex = 0;
            // 
            // CtlRectGridCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlGridStandardTypeRadioButton);
            this.Controls.Add(this.grpPolarTypeGrid);
            this.Controls.Add(this.grpRectTypeGrid);
            this.Name = "CtlRectGridCond";
            this.Size = new System.Drawing.Size(915, 421);
            this.grpRectTypeGrid.ResumeLayout(false);
            this.grpPolarTypeGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpRectTypeGrid;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpPolarTypeGrid;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.CtlGridStandardTypeRadioButton ctlGridStandardTypeRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlRectTypeGridCond ctlRectTypeGridCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlPolarTypeGridCond ctlPolarTypeGridCond;
    }
}
