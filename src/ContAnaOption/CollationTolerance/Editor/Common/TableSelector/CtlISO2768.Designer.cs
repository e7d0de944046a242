namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector
{
    partial class CtlISO2768
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false。</param>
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
            this.cboCollationToleranceGrade = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.lblCollationToleranceGrade = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.cboCollationToleranceChamferLengthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.lblCollationToleranceChamferLengthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.SuspendLayout();
            // 
            // cboCollationToleranceGrade
            // 
            this.cboCollationToleranceGrade.CanResizeHeight = false;
            this.cboCollationToleranceGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCollationToleranceGrade.FormattingEnabled = true;
            this.cboCollationToleranceGrade.Location = new System.Drawing.Point(3, 15);
            this.cboCollationToleranceGrade.Name = "cboCollationToleranceGrade";
            this.cboCollationToleranceGrade.Size = new System.Drawing.Size(94, 20);
            this.cboCollationToleranceGrade.TabIndex = 0;
            this.cboCollationToleranceGrade.SelectedIndexChanged += new System.EventHandler(this.cboCollationToleranceGrade_SelectedIndexChanged);
            // 
            // lblCollationToleranceGrade
            // 
            this.lblCollationToleranceGrade.AutoSize = true;
            this.lblCollationToleranceGrade.Location = new System.Drawing.Point(3, 0);
            this.lblCollationToleranceGrade.Name = "lblCollationToleranceGrade";
            this.lblCollationToleranceGrade.ResKey = "Res_Tolerance_Grade";
            this.lblCollationToleranceGrade.Size = new System.Drawing.Size(53, 12);
            this.lblCollationToleranceGrade.TabIndex = 2;
            this.lblCollationToleranceGrade.Text = "公差等級";
            this.lblCollationToleranceGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCollationToleranceChamferLengthType
            // 
            this.cboCollationToleranceChamferLengthType.CanResizeHeight = false;
            this.cboCollationToleranceChamferLengthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCollationToleranceChamferLengthType.FormattingEnabled = true;
            this.cboCollationToleranceChamferLengthType.Location = new System.Drawing.Point(103, 15);
            this.cboCollationToleranceChamferLengthType.Name = "cboCollationToleranceChamferLengthType";
            this.cboCollationToleranceChamferLengthType.Size = new System.Drawing.Size(94, 20);
            this.cboCollationToleranceChamferLengthType.TabIndex = 1;
            this.cboCollationToleranceChamferLengthType.SelectedIndexChanged += new System.EventHandler(this.cboCollationToleranceChamferLengthType_SelectedIndexChanged);
            // 
            // lblCollationToleranceChamferLengthType
            // 
            this.lblCollationToleranceChamferLengthType.AutoSize = true;
            this.lblCollationToleranceChamferLengthType.Location = new System.Drawing.Point(103, 0);
            this.lblCollationToleranceChamferLengthType.Name = "lblCollationToleranceChamferLengthType";
            this.lblCollationToleranceChamferLengthType.ResKey = "Res_Tolerance_ChamferLengthType";
            this.lblCollationToleranceChamferLengthType.Size = new System.Drawing.Size(115, 12);
            this.lblCollationToleranceChamferLengthType.TabIndex = 3;
            this.lblCollationToleranceChamferLengthType.Text = "面取り部分の長さ寸法";
            this.lblCollationToleranceChamferLengthType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlISO2768
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cboCollationToleranceChamferLengthType);
            this.Controls.Add(this.lblCollationToleranceChamferLengthType);
            this.Controls.Add(this.cboCollationToleranceGrade);
            this.Controls.Add(this.lblCollationToleranceGrade);
            this.Name = "CtlISO2768";
            this.Size = new System.Drawing.Size(227, 38);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboCollationToleranceGrade;
        private SysCond.MultiLanguage.Component.MLangLabel lblCollationToleranceGrade;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboCollationToleranceChamferLengthType;
        private SysCond.MultiLanguage.Component.MLangLabel lblCollationToleranceChamferLengthType;


    }
}
