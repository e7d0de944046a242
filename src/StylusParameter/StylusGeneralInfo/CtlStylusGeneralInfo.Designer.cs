namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo
{
    partial class CtlStylusGeneralInfo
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbStylusComment = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtStylusComment = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.grbStylusComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbStylusComment
            // 
            this.grbStylusComment.Controls.Add(this.txtStylusComment);
            this.grbStylusComment.Location = new System.Drawing.Point(3, 3);
            this.grbStylusComment.Name = "grbStylusComment";
            this.grbStylusComment.ResKey = "Res_StylusComment";
            this.grbStylusComment.Size = new System.Drawing.Size(544, 45);
            this.grbStylusComment.TabIndex = 0;
            this.grbStylusComment.TabStop = false;
            this.grbStylusComment.Text = "スタイラスコメント";
            // 
            // txtStylusComment
            // 
            this.txtStylusComment.CanResizeHeight = false;
            this.txtStylusComment.Location = new System.Drawing.Point(20, 18);
            this.txtStylusComment.Name = "txtStylusComment";
            this.txtStylusComment.Size = new System.Drawing.Size(407, 19);
            this.txtStylusComment.TabIndex = 1;
            // 
            // CtlStylusGeneralInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbStylusComment);
            this.Name = "CtlStylusGeneralInfo";
            this.Size = new System.Drawing.Size(550, 50);
            this.grbStylusComment.ResumeLayout(false);
            this.grbStylusComment.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SysCond.MultiLanguage.Component.MLangGroupBox grbStylusComment;
        private SysCond.MultiLanguage.Component.MLangInputString txtStylusComment;


    }
}
