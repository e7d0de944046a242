namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName
{
    partial class FrmElementLabelNameCond
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CtlElementLabelNameCond ctlElementLabelNameCond;

        public void InitData(ElementLabelNameCond obj)
        {
            this.moElementLabelNameCond = obj.Clone();
            this.ctlElementLabelNameCond.InitData(this.moElementLabelNameCond);
        }

        public void GetData(ElementLabelNameCond obj)
        {
            obj.Copy(this.moElementLabelNameCond);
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
            this.ctlElementLabelNameCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.CtlElementLabelNameCond();
            this.SuspendLayout();
            // 
            // ctlElementLabelNameCond
            // 
            this.ctlElementLabelNameCond.Location = new System.Drawing.Point(12, 7);
            this.ctlElementLabelNameCond.Name = "ctlElementLabelNameCond";
            this.ctlElementLabelNameCond.Size = new System.Drawing.Size(762, 421);
            this.ctlElementLabelNameCond.TabIndex = 0;
            // 
            // FrmElementLabelNameCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(786, 494);
            this.Controls.Add(this.ctlElementLabelNameCond);
            this.HelpButtonVisible = true;
            this.MapId = 1613010000;
            this.Name = "FrmElementLabelNameCond";
            this.ResKey = "Res_ElementLabelNameCond";
            this.Text = "要素ラベル名設定";
            this.Controls.SetChildIndex(this.ctlElementLabelNameCond, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
