using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting
{
    partial class FrmParameterDisplaySetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkApplyCalcResultFlag = new MLangInputBool();
            this.SuspendLayout();
            // 
            // chkApplyCalcResultFlag
            // 
            this.chkApplyCalcResultFlag.AutoSize = true;
            this.chkApplyCalcResultFlag.Location = new System.Drawing.Point(209, 458);
            this.chkApplyCalcResultFlag.Name = "chkApplyCalcResultFlag";
            this.chkApplyCalcResultFlag.ResKey = "Res_ApplyCalcResult";
            this.chkApplyCalcResultFlag.Size = new System.Drawing.Size(128, 16);
            this.chkApplyCalcResultFlag.TabIndex = 6;
            this.chkApplyCalcResultFlag.Text = "計算済み要素に適用";
            this.chkApplyCalcResultFlag.UseVisualStyleBackColor = true;
            // 
            // FrmParameterDisplaySetting
            // 
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(1018, 508);
            this.Controls.Add(this.chkApplyCalcResultFlag);
            this.HelpButtonVisible = true;
            this.MapId = 1613120000;
            this.Name = "FrmParameterDisplaySetting";
            this.OkButtonVisible = true;
            this.ResKey = "Res_ParameterDisplaySetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パラメータ表示設定";
            this.Controls.SetChildIndex(this.chkApplyCalcResultFlag, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MLangInputBool chkApplyCalcResultFlag;
    }
}
