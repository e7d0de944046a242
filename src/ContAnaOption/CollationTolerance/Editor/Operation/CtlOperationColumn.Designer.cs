namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Operation
{
    partial class CtlOperationColumn
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.txtLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.lblLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.SuspendLayout();
            // 
            // txtUpper
            // 
            this.txtUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpper.Location = new System.Drawing.Point(0, 0);
            this.txtUpper.Name = "txtUpper";
            this.txtUpper.Size = new System.Drawing.Size(115, 24);
            this.txtUpper.TabIndex = 4;
            this.txtUpper.TabStop = false;
            this.txtUpper.Click += new System.EventHandler(this.txtUpper_Click);
            this.txtUpper.OnChangeText += new System.EventHandler(this.OnChangeText);
            // 
            // txtLower
            // 
            this.txtLower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLower.Location = new System.Drawing.Point(0, 30);
            this.txtLower.Name = "txtLower";
            this.txtLower.Size = new System.Drawing.Size(115, 24);
            this.txtLower.TabIndex = 5;
            this.txtLower.TabStop = false;
            this.txtLower.Click += new System.EventHandler(this.txtLower_Click);
            this.txtLower.OnChangeText += new System.EventHandler(this.OnChangeText);
            // 
            // lblLower
            // 
            this.lblLower.BackColor = System.Drawing.Color.White;
            this.lblLower.Location = new System.Drawing.Point(4, 31);
            this.lblLower.Margin = new System.Windows.Forms.Padding(3);
            this.lblLower.Name = "lblLower";
            this.lblLower.Size = new System.Drawing.Size(107, 22);
            this.lblLower.TabIndex = 10;
            this.lblLower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUpper
            // 
            this.lblUpper.BackColor = System.Drawing.Color.White;
            this.lblUpper.Location = new System.Drawing.Point(4, 1);
            this.lblUpper.Margin = new System.Windows.Forms.Padding(3);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.Size = new System.Drawing.Size(107, 22);
            this.lblUpper.TabIndex = 9;
            this.lblUpper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtlOperationColumn
            // 
            this.Controls.Add(this.lblLower);
            this.Controls.Add(this.lblUpper);
            this.Controls.Add(this.txtLower);
            this.Controls.Add(this.txtUpper);
            this.Name = "CtlOperationColumn";
            this.Size = new System.Drawing.Size(115, 55);
            this.ResumeLayout(false);
        }
        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase txtUpper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase txtLower;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblLower;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblUpper;
    }
}
