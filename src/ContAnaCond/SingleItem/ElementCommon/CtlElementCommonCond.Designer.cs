namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ElementCommon
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

    /// <summary>
    /// 要素共通条件コントロールクラス
    /// </summary>
    partial class CtlElementCommonCond
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbElementCommon = new MLangGroupBox();
            this.lblPreviewColor = new MLangLabel();
            this.lblCollationNgColor = new MLangLabel();
            this.txtPreviewColor = new MLangInputColor();
            this.txtCollationNgColor = new MLangInputColor();
            this.grbElementCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbElementCommon
            // 
            this.grbElementCommon.Controls.Add(this.lblPreviewColor);
            this.grbElementCommon.Controls.Add(this.lblCollationNgColor);
            this.grbElementCommon.Controls.Add(this.txtPreviewColor);
            this.grbElementCommon.Controls.Add(this.txtCollationNgColor);
            this.grbElementCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbElementCommon.Location = new System.Drawing.Point(0, 0);
            this.grbElementCommon.Name = "grbElementCommon";
            this.grbElementCommon.ResKey = "Res_ElementCommon";
            this.grbElementCommon.Size = new System.Drawing.Size(244, 71);
            this.grbElementCommon.TabIndex = 0;
            this.grbElementCommon.TabStop = false;
            this.grbElementCommon.Text = "要素共通設定";
            // 
            // lblPreviewColor
            // 
            this.lblPreviewColor.AutoSize = true;
            this.lblPreviewColor.Location = new System.Drawing.Point(42, 24);
            this.lblPreviewColor.Name = "lblPreviewColor";
            this.lblPreviewColor.ResKey = "Res_PreviewColor";
            this.lblPreviewColor.Size = new System.Drawing.Size(61, 12);
            this.lblPreviewColor.TabIndex = 0;
            this.lblPreviewColor.Text = "プレビュー色";
            // 
            // lblCollationNgColor
            // 
            this.lblCollationNgColor.AutoSize = true;
            this.lblCollationNgColor.Location = new System.Drawing.Point(42, 49);
            this.lblCollationNgColor.Name = "lblCollationNgColor";
            this.lblCollationNgColor.ResKey = "Res_CollationNgColor";
            this.lblCollationNgColor.Size = new System.Drawing.Size(57, 12);
            this.lblCollationNgColor.TabIndex = 2;
            this.lblCollationNgColor.Text = "照合NG色";
            // 
            // txtPreviewColor
            // 
            this.txtPreviewColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtPreviewColor.Location = new System.Drawing.Point(6, 21);
            this.txtPreviewColor.Name = "txtPreviewColor";
            this.txtPreviewColor.Size = new System.Drawing.Size(30, 19);
            this.txtPreviewColor.TabIndex = 1;
            this.txtPreviewColor.TabStop = false;
            this.txtPreviewColor.UseVisualStyleBackColor = false;
            // 
            // txtCollationNgColor
            // 
            this.txtCollationNgColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtCollationNgColor.Location = new System.Drawing.Point(6, 46);
            this.txtCollationNgColor.Name = "txtCollationNgColor";
            this.txtCollationNgColor.Size = new System.Drawing.Size(30, 19);
            this.txtCollationNgColor.TabIndex = 3;
            this.txtCollationNgColor.TabStop = false;
            this.txtCollationNgColor.UseVisualStyleBackColor = false;
            // 
            // CtlElementCommonCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbElementCommon);
            this.Name = "CtlElementCommonCond";
            this.Size = new System.Drawing.Size(244, 71);
            this.grbElementCommon.ResumeLayout(false);
            this.grbElementCommon.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 要素共通
        /// </summary>
        private MLangGroupBox grbElementCommon;

        /// <summary>
        /// プレビュー色
        /// </summary>
        private MLangLabel lblPreviewColor;

        /// <summary>
        /// 照合NG色
        /// </summary>
        private MLangLabel lblCollationNgColor;

        /// <summary>
        /// プレビュー色入力
        /// </summary>
        private MLangInputColor txtPreviewColor;

        /// <summary>
        /// 照合NG色入力
        /// </summary>
        private MLangInputColor txtCollationNgColor;
    }
}
