namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    partial class FrmFormDisplayCond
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
            this.ctlFormDisplayCond = new CtlFormDisplayCond();
            this.SuspendLayout();
            // 
            // ctlFormDisplayCond
            // 
            this.ctlFormDisplayCond.AutoSize = true;
            this.ctlFormDisplayCond.Location = new System.Drawing.Point(12, 7);
            this.ctlFormDisplayCond.Name = "ctlFormDisplayCond";
            this.ctlFormDisplayCond.Size = new System.Drawing.Size(707, 339);
            this.ctlFormDisplayCond.TabIndex = 0;
            // 
            // FrmFormDisplayCond
            // 
            this.ClientSize = new System.Drawing.Size(721, 405);
            this.Controls.Add(this.ctlFormDisplayCond);
            this.HelpButtonVisible = true;
            this.MapId = 1613020000;
            this.Name = "FrmFormDisplayCond";
            this.ResKey = "Res_ShapeDisplayCond";
            this.Text = "形状表示設定";
            this.Controls.SetChildIndex(this.ctlFormDisplayCond, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CtlFormDisplayCond ctlFormDisplayCond;
    }
}
