namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid
{
    /// <summary>
    /// 直線グリッド条件入力コンポーネント
    /// </summary>
    partial class CtlLineGridCond
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.CtlGridStandardTypeRadioButton ctlGridStandardTypeRadioButton;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlLineTypeGridCond ctlRectTypeGridCond;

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
            this.ctlRectTypeGridCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlLineTypeGridCond();
            this.ctlGridStandardTypeRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.CtlGridStandardTypeRadioButton();
            this.SuspendLayout();
            // 
            // ctlRectTypeGridCond
            // 
            this.ctlRectTypeGridCond.Location = new System.Drawing.Point(8, 3);
            this.ctlRectTypeGridCond.Name = "ctlRectTypeGridCond";
            this.ctlRectTypeGridCond.Size = new System.Drawing.Size(894, 138);
            this.ctlRectTypeGridCond.TabIndex = 0;
            // 
            // ctlGridStandardTypeRadioButton
            // 
            this.ctlGridStandardTypeRadioButton.Location = new System.Drawing.Point(5, 147);
            this.ctlGridStandardTypeRadioButton.Name = "ctlGridStandardTypeRadioButton";
            this.ctlGridStandardTypeRadioButton.Size = new System.Drawing.Size(244, 66);
            this.ctlGridStandardTypeRadioButton.TabIndex = 1;
            this.ctlGridStandardTypeRadioButton.SelectedChanged += new System.EventHandler(this.rdbGridStandard_Changed);
            // 
            // CtlLineGridCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlRectTypeGridCond);
            this.Controls.Add(this.ctlGridStandardTypeRadioButton);
            this.Name = "CtlLineGridCond";
            this.Size = new System.Drawing.Size(903, 222);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
