namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    partial class FrmFormDisplayCollationCond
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlFormDisplayCollationCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.CtlFormDisplayCollationCond();
            this.SuspendLayout();
            // 
            // ctlFormDisplayCollationCond
            // 
            this.ctlFormDisplayCollationCond.AutoSize = true;
            this.ctlFormDisplayCollationCond.Location = new System.Drawing.Point(12, 7);
            this.ctlFormDisplayCollationCond.Name = "ctlFormDisplayCollationCond";
            this.ctlFormDisplayCollationCond.Size = new System.Drawing.Size(438, 234);
            this.ctlFormDisplayCollationCond.TabIndex = 0;
            // 
            // FrmFormDisplayCollationCond
            // 
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(462, 291);
            this.Controls.Add(this.ctlFormDisplayCollationCond);
            this.HelpButtonVisible = true;
            this.MapId = 1613020000;
            this.Name = "FrmFormDisplayCollationCond";
            this.OkButtonVisible = true;
            this.ResKey = "Res_ShapeDisplayCond";
            this.Text = "形状表示設定";
            this.Controls.SetChildIndex(this.ctlFormDisplayCollationCond, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation.CtlFormDisplayCollationCond ctlFormDisplayCollationCond;
    }
}
