namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    partial class CtlContAnaOperation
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
            this.ctlSettingPanel = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlSettingPanel();
            this.ctlInputPanel = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlInputPanel();
            this.ctlProcessPanel = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlProcessPanel();
            this.ctlAnaCondPanel = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.CtlAnaCondPanel();
            this.SuspendLayout();
            // 
            // ctlSettingPanel
            // 
            this.ctlSettingPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlSettingPanel.Location = new System.Drawing.Point(60, 0);
            this.ctlSettingPanel.Name = "ctlSettingPanel";
            this.ctlSettingPanel.Size = new System.Drawing.Size(239, 25);
            this.ctlSettingPanel.TabIndex = 0;
            // 
            // ctlInputPanel
            // 
            this.ctlInputPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctlInputPanel.Location = new System.Drawing.Point(0, 0);
            this.ctlInputPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ctlInputPanel.Name = "ctlInputPanel";
            this.ctlInputPanel.Size = new System.Drawing.Size(60, 559);
            this.ctlInputPanel.TabIndex = 1;
            // 
            // ctlProcessPanel
            // 
            this.ctlProcessPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlProcessPanel.Location = new System.Drawing.Point(60, 25);
            this.ctlProcessPanel.Name = "ctlProcessPanel";
            this.ctlProcessPanel.Size = new System.Drawing.Size(239, 414);
            this.ctlProcessPanel.TabIndex = 2;
            // 
            // ctlAnaCondPanel
            // 
            this.ctlAnaCondPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlAnaCondPanel.Location = new System.Drawing.Point(60, 439);
            this.ctlAnaCondPanel.Name = "ctlAnaCondPanel";
            this.ctlAnaCondPanel.Size = new System.Drawing.Size(239, 120);
            this.ctlAnaCondPanel.TabIndex = 3;
            // 
            // CtlContAnaOperation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlProcessPanel);
            this.Controls.Add(this.ctlAnaCondPanel);
            this.Controls.Add(this.ctlSettingPanel);
            this.Controls.Add(this.ctlInputPanel);
            this.Name = "CtlContAnaOperation";
            this.Size = new System.Drawing.Size(299, 559);
            this.ResumeLayout(false);

        }

        #endregion

        private CtlSettingPanel ctlSettingPanel;
        private CtlInputPanel ctlInputPanel;
        private CtlProcessPanel ctlProcessPanel;
        private CtlAnaCondPanel ctlAnaCondPanel;
    }
}
