using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector
{
    partial class CtlCustom
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を返します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboIndex = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox();
            this.txtName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
            this.lblToleranceCustomNumber = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblToleranceCustomName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.SuspendLayout();
            // 
            // cboIndex
            // 
            this.cboIndex.CanResizeHeight = false;
            this.cboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndex.FormattingEnabled = true;
            this.cboIndex.Location = new System.Drawing.Point(3, 15);
            this.cboIndex.Name = "cboIndex";
            this.cboIndex.Size = new System.Drawing.Size(140, 20);
            this.cboIndex.TabIndex = 0;
            this.cboIndex.SelectedIndexChanged += new System.EventHandler(this.cboIndex_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.CanResizeHeight = false;
            this.txtName.Location = new System.Drawing.Point(149, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(609, 19);
            this.txtName.TabIndex = 1;
            // 
            // lblToleranceCustomNumber
            // 
            this.lblToleranceCustomNumber.AutoSize = true;
            this.lblToleranceCustomNumber.Location = new System.Drawing.Point(3, 0);
            this.lblToleranceCustomNumber.Name = "lblToleranceCustomNumber";
            this.lblToleranceCustomNumber.ResKey = "Res_Tolerance_Custom_Number";
            this.lblToleranceCustomNumber.Size = new System.Drawing.Size(89, 12);
            this.lblToleranceCustomNumber.TabIndex = 2;
            this.lblToleranceCustomNumber.Text = "カスタム公差番号";
            this.lblToleranceCustomNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToleranceCustomName
            // 
            this.lblToleranceCustomName.AutoSize = true;
            this.lblToleranceCustomName.Location = new System.Drawing.Point(147, 0);
            this.lblToleranceCustomName.Name = "lblToleranceCustomName";
            this.lblToleranceCustomName.ResKey = "Res_Tolerance_Custom_Name";
            this.lblToleranceCustomName.Size = new System.Drawing.Size(77, 12);
            this.lblToleranceCustomName.TabIndex = 3;
            this.lblToleranceCustomName.Text = "カスタム公差名";
            this.lblToleranceCustomName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlCustom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblToleranceCustomName);
            this.Controls.Add(this.lblToleranceCustomNumber);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cboIndex);
            this.Name = "CtlCustom";
            this.Size = new System.Drawing.Size(777, 38);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox cboIndex;
        private MLangInputString txtName;
        private MLangLabel lblToleranceCustomNumber;
        private MLangLabel lblToleranceCustomName;
    }
}
