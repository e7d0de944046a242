namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna
{
    partial class FrmContAnaApplication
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGuidance = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.cboContAnaList = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox();
            this.SuspendLayout();
            // 
            // lblGuidance
            // 
            this.lblGuidance.Location = new System.Drawing.Point(20, 16);
            this.lblGuidance.MaximumSize = new System.Drawing.Size(340, 0);
            this.lblGuidance.Name = "lblGuidance";
            this.lblGuidance.ResKey = "Res_ApplyContAna_Guidance";
            this.lblGuidance.Size = new System.Drawing.Size(340, 54);
            this.lblGuidance.TabIndex = 0;
            this.lblGuidance.Text = "輪郭解析の手順を別のデータに適用することができます。\r\n適用したい解析条件をもつ輪郭解析データを選択" +
    "してください。";
            // 
            // cboContAnaList
            // 
            this.cboContAnaList.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cboContAnaList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContAnaList.FormattingEnabled = true;
            this.cboContAnaList.Location = new System.Drawing.Point(19, 77);
            this.cboContAnaList.Name = "cboContAnaList";
            this.cboContAnaList.Size = new System.Drawing.Size(350, 20);
            this.cboContAnaList.TabIndex = 2;
            // 
            // FrmContAnaApplication
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(381, 174);
            this.Controls.Add(this.lblGuidance);
            this.Controls.Add(this.cboContAnaList);
            this.HelpButtonVisible = true;
            this.MapId = 1617000000;
            this.Name = "FrmContAnaApplication";
            this.ResKey = "Res_ApplyContAna";
            this.Text = "解析条件適用";
            this.Controls.SetChildIndex(this.cboContAnaList, 0);
            this.Controls.SetChildIndex(this.lblGuidance, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblGuidance;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox cboContAnaList;
    }
}
