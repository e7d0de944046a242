namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCommon
{
    partial class CtlFormCommonCond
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
            this.grbFormCommon = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.lblOthersColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblCalcProfileColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtOthersColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.txtCalcProfileColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.grbFormCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFormCommon
            // 
            this.grbFormCommon.Controls.Add(this.lblOthersColor);
            this.grbFormCommon.Controls.Add(this.lblCalcProfileColor);
            this.grbFormCommon.Controls.Add(this.txtOthersColor);
            this.grbFormCommon.Controls.Add(this.txtCalcProfileColor);
            this.grbFormCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbFormCommon.Location = new System.Drawing.Point(0, 0);
            this.grbFormCommon.Name = "grbFormCommon";
            this.grbFormCommon.ResKey = "Res_ShapeCommon";
            this.grbFormCommon.Size = new System.Drawing.Size(244, 71);
            this.grbFormCommon.TabIndex = 0;
            this.grbFormCommon.TabStop = false;
            this.grbFormCommon.Text = "形状共通設定";
            // 
            // lblOthersColor
            // 
            this.lblOthersColor.AutoSize = true;
            this.lblOthersColor.Location = new System.Drawing.Point(42, 46);
            this.lblOthersColor.Name = "lblOthersColor";
            this.lblOthersColor.ResKey = "Res_OthersColor";
            this.lblOthersColor.Size = new System.Drawing.Size(82, 12);
            this.lblOthersColor.TabIndex = 2;
            this.lblOthersColor.Text = "その他の形状色";
            // 
            // lblCalcProfileColor
            // 
            this.lblCalcProfileColor.AutoSize = true;
            this.lblCalcProfileColor.Location = new System.Drawing.Point(42, 21);
            this.lblCalcProfileColor.Name = "lblCalcProfileColor";
            this.lblCalcProfileColor.ResKey = "Res_CalcuProfileColor";
            this.lblCalcProfileColor.Size = new System.Drawing.Size(99, 12);
            this.lblCalcProfileColor.TabIndex = 0;
            this.lblCalcProfileColor.Text = "計算対象の形状色";
            // 
            // txtOthersColor
            // 
            this.txtOthersColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtOthersColor.Location = new System.Drawing.Point(6, 43);
            this.txtOthersColor.Name = "txtOthersColor";
            this.txtOthersColor.Size = new System.Drawing.Size(30, 19);
            this.txtOthersColor.TabIndex = 3;
            this.txtOthersColor.TabStop = false;
            this.txtOthersColor.UseVisualStyleBackColor = false;
            // 
            // txtCalcProfileColor
            // 
            this.txtCalcProfileColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtCalcProfileColor.Location = new System.Drawing.Point(6, 18);
            this.txtCalcProfileColor.Name = "txtCalcProfileColor";
            this.txtCalcProfileColor.Size = new System.Drawing.Size(30, 19);
            this.txtCalcProfileColor.TabIndex = 1;
            this.txtCalcProfileColor.TabStop = false;
            this.txtCalcProfileColor.UseVisualStyleBackColor = false;
            // 
            // CtlFormCommonCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbFormCommon);
            this.Name = "CtlFormCommonCond";
            this.Size = new System.Drawing.Size(244, 71);
            this.grbFormCommon.ResumeLayout(false);
            this.grbFormCommon.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbFormCommon;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor txtOthersColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor txtCalcProfileColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCalcProfileColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblOthersColor;


    }
}
