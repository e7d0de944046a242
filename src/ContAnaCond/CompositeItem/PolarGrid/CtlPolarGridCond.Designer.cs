using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid
{
    partial class CtlPolarGridCond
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

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlPolarTypeGridCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid.CtlPolarTypeGridCond();
            this.ctlGridStandardTypeRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.CtlGridStandardTypeRadioButton();
            this.SuspendLayout();
            // 
            // ctlPolarTypeGridCond
            // 
            this.ctlPolarTypeGridCond.Location = new System.Drawing.Point(8, 3);
            this.ctlPolarTypeGridCond.Name = "ctlPolarTypeGridCond";
            this.ctlPolarTypeGridCond.Size = new System.Drawing.Size(894, 138);
            this.ctlPolarTypeGridCond.TabIndex = 0;
            // 
            // ctlGridStandardTypeRadioButton
            // 
            this.ctlGridStandardTypeRadioButton.Location = new System.Drawing.Point(5, 147);
            this.ctlGridStandardTypeRadioButton.Name = "ctlGridStandardTypeRadioButton";
            this.ctlGridStandardTypeRadioButton.Size = new System.Drawing.Size(244, 66);
            this.ctlGridStandardTypeRadioButton.TabIndex = 1;
            this.ctlGridStandardTypeRadioButton.SelectedChanged += new System.EventHandler(this.rdbGridStandard_Changed);
            // 
            // CtlPolarGridCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPolarTypeGridCond);
            this.Controls.Add(this.ctlGridStandardTypeRadioButton);
            this.Name = "CtlPolarGridCond";
            this.Size = new System.Drawing.Size(903, 222);
            this.ResumeLayout(false);

        }

        #endregion

        private CtlGridStandardTypeRadioButton ctlGridStandardTypeRadioButton;
        private CtlPolarTypeGridCond ctlPolarTypeGridCond;

    }
}
