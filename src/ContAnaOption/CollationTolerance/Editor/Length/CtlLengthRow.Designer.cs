namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Length
{
    partial class CtlLengthRow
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
            this.cboNominalLengthNumber.TabIndex = 9;
            this.cboNominalLengthNumber.SelectedIndexChanged += new System.EventHandler(this.cboNominalLengthNumber_SelectedIndexChanged);
            // 
            // lblNominalLengthNumber
            // 
            this.lblNominalLengthNumber.AutoSize = true;
            this.lblNominalLengthNumber.Location = new System.Drawing.Point(3, 3);
            this.lblNominalLengthNumber.Name = "lblNominalLengthNumber";
            this.lblNominalLengthNumber.ResKey = "Res_Tolerance_NominalLengthNumber";
            this.lblNominalLengthNumber.Size = new System.Drawing.Size(91, 12);
            this.lblNominalLengthNumber.TabIndex = 8;
            this.lblNominalLengthNumber.Text = "呼び長さ区分(数)";
            this.lblNominalLengthNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlLengthRow
            // 
            this.Controls.Add(this.cboNominalLengthNumber);
            this.Controls.Add(this.lblNominalLengthNumber);
            this.Name = "CtlLengthRow";
            this.Controls.SetChildIndex(this.lblNominalLengthNumber, 0);
            this.Controls.SetChildIndex(this.cboNominalLengthNumber, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox cboNominalLengthNumber;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblNominalLengthNumber;
    }
}
