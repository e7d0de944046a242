namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid
{
    partial class FrmPolarGridCond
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
            this.ctlPolarGridCond = new CtlPolarGridCond();
            this.SuspendLayout();
            // 
            // ctlPolarGridCond
            // 
            this.ctlPolarGridCond.Location = new System.Drawing.Point(12, 7);
            this.ctlPolarGridCond.Name = "ctlPolarGridCond";
            this.ctlPolarGridCond.Size = new System.Drawing.Size(903, 222);
            this.ctlPolarGridCond.TabIndex = 0;
            // 
            // FrmPolarGridCond
            // 
            this.ClientSize = new System.Drawing.Size(926, 295);
            this.Controls.Add(this.ctlPolarGridCond);
            this.HelpButtonVisible = true;
            this.Name = "FrmPolarGridCond";
            this.ResKey = "Res_GridSettings";
            this.Text = "グリッド設定(極座標系)";
            this.Controls.SetChildIndex(this.ctlPolarGridCond, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private CtlPolarGridCond ctlPolarGridCond;
    }
}
