namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid
{
    partial class FrmLineGridCond
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CtlLineGridCond ctlLineGridCond;

        public void InitData(LineGridCond obj)
        {
            this.moLineGridCond = obj.Clone();
            this.ctlLineGridCond.InitData(this.moLineGridCond);
        }

        public void GetData(LineGridCond obj)
        {
            obj.Copy(this.moLineGridCond);
        }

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードをコード エディタで
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlLineGridCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid.CtlLineGridCond();
            this.SuspendLayout();
            // 
            // ctlLineGridCond
            // 
            this.ctlLineGridCond.Location = new System.Drawing.Point(12, 7);
            this.ctlLineGridCond.Name = "ctlLineGridCond";
            this.ctlLineGridCond.Size = new System.Drawing.Size(903, 222);
            this.ctlLineGridCond.TabIndex = 0;
            // 
            // FrmLineGridCond
            // 
            this.ClientSize = new System.Drawing.Size(926, 295);
            this.Controls.Add(this.ctlLineGridCond);
            this.HelpButtonVisible = true;
            this.Name = "FrmLineGridCond";
            this.ResKey = "Res_GridSettings";
            this.Text = "グリッド設定(直線作図)";
            this.Controls.SetChildIndex(this.ctlLineGridCond, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
