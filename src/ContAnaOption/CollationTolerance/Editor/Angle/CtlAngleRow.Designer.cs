using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Angle
{
    partial class CtlAngleRow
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
            this.cboNominalLengthNumber = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox();
            this.lblNominalLengthNumber = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.SuspendLayout();
            // 
            // cboNominalLengthNumber
            // 
            this.cboNominalLengthNumber.CanResizeHeight = false;
            this.cboNominalLengthNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNominalLengthNumber.FormattingEnabled = true;
            this.cboNominalLengthNumber.Location = new System.Drawing.Point(0, 21);
            this.cboNominalLengthNumber.Name = "cboNominalLengthNumber";
            this.cboNominalLengthNumber.Size = new System.Drawing.Size(80, 20);
            this.cboNominalLengthNumber.TabIndex = 1;
            this.cboNominalLengthNumber.SelectedIndexChanged += new System.EventHandler(this.cboNominalLengthNumber_SelectedIndexChanged);
            // 
            // lblNominalLengthNumber
            // 
            this.lblNominalLengthNumber.AutoSize = true;
            this.lblNominalLengthNumber.Location = new System.Drawing.Point(3, 5);
            this.lblNominalLengthNumber.Name = "lblNominalLengthNumber";
            this.lblNominalLengthNumber.ResKey = "Res_Tolerance_NominalLengthNumber";
            this.lblNominalLengthNumber.Size = new System.Drawing.Size(91, 12);
            this.lblNominalLengthNumber.TabIndex = 0;
            this.lblNominalLengthNumber.Text = "呼び長さ区分(数)";
            this.lblNominalLengthNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlAngleRow
            // 
            this.Controls.Add(this.cboNominalLengthNumber);
            this.Controls.Add(this.lblNominalLengthNumber);
            this.Name = "CtlAngleRow";
            this.Controls.SetChildIndex(this.lblNominalLengthNumber, 0);
            this.Controls.SetChildIndex(this.cboNominalLengthNumber, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox cboNominalLengthNumber;
        private MLangLabel lblNominalLengthNumber;
    }
}
