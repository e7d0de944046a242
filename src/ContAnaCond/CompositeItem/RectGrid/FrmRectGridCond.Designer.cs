namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid
{
    partial class FrmRectGridCond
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
            this.ctlRectGridCond = new CtlRectGridCond();
            this.SuspendLayout();
            // 
            // ctlRectGridCond
            // 
            this.ctlRectGridCond.Location = new System.Drawing.Point(12, 7);
            this.ctlRectGridCond.Name = "ctlRectGridCond";
            this.ctlRectGridCond.Size = new System.Drawing.Size(915, 421);
            this.ctlRectGridCond.TabIndex = 0;
            // 
            // FrmRectGridCond
            // 
            this.ClientSize = new System.Drawing.Size(939, 494);
            this.Controls.Add(this.ctlRectGridCond);
            this.HelpButtonVisible = true;
            this.Name = "FrmRectGridCond";
            this.ResKey = "Res_GridSettings";
            this.Text = "グリッド設定(直交座標系)";
            this.Controls.SetChildIndex(this.ctlRectGridCond, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private CtlRectGridCond ctlRectGridCond;
    }
}
