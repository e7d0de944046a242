namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.AsphereBestFit
{
    public class CtlAsphereBestFitCond : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public void InitData(AsphereBestFitCond obj)
        {
            this.ctlParallelTransferCond.InitData(obj.ParallelTransferCond);
            this.ctlRotationTransferCond.InitData(obj.RotationTransferCond);
        }

        public CtlAsphereBestFitCond()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlRotationTransferCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereRotationTransfer.CtlAsphereRotationTransferCond();
            this.ctlParallelTransferCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereParallelTransfer.CtlAsphereParallelTransferCond();
            this.SuspendLayout();
            // 
            // ctlRotationTransferCond
            // 
            this.ctlRotationTransferCond.Location = new System.Drawing.Point(215, 12);
            this.ctlRotationTransferCond.Name = "ctlRotationTransferCond";
            this.ctlRotationTransferCond.Size = new System.Drawing.Size(180, 67);
            this.ctlRotationTransferCond.TabIndex = 1;
            // 
            // ctlParallelTransferCond
            // 
            this.ctlParallelTransferCond.Location = new System.Drawing.Point(15, 12);
            this.ctlParallelTransferCond.Name = "ctlParallelTransferCond";
            this.ctlParallelTransferCond.Size = new System.Drawing.Size(180, 67);
            this.ctlParallelTransferCond.TabIndex = 0;
            // 
            // CtlAsphereBestFitCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.ctlRotationTransferCond);
            this.Controls.Add(this.ctlParallelTransferCond);
            this.Name = "CtlAsphereBestFitCond";
            this.Size = new System.Drawing.Size(416, 210);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereParallelTransfer.CtlAsphereParallelTransferCond ctlParallelTransferCond;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereRotationTransfer.CtlAsphereRotationTransferCond ctlRotationTransferCond;
    }
}
