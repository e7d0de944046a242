namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    internal partial class FrmGroupCond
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlGroupLabel = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputStringLabel();
            this.chkGroupRecalcManual = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.grpGroupRecalcManual = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkGroupRecalcDispSetRevival = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.grpGroupRecalcManual.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlGroupLabel
            // 
            this.ctlGroupLabel.LabelResKey = "Res_GroupLabel";
            this.ctlGroupLabel.LabelText = "グループラベル";
            this.ctlGroupLabel.Location = new System.Drawing.Point(12, 12);
            this.ctlGroupLabel.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlGroupLabel.Name = "ctlGroupLabel";
            this.ctlGroupLabel.Size = new System.Drawing.Size(341, 37);
            this.ctlGroupLabel.TabIndex = 1;
            this.ctlGroupLabel.VerticalEnabled = false;
            // 
            // chkGroupRecalcManual
            // 
            this.chkGroupRecalcManual.AutoSize = true;
            this.chkGroupRecalcManual.Checked = true;
            this.chkGroupRecalcManual.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkGroupRecalcManual.Location = new System.Drawing.Point(6, 18);
            this.chkGroupRecalcManual.Name = "chkGroupRecalcManual";
            this.chkGroupRecalcManual.ResKey = "Res_DoReCalculation";
            this.chkGroupRecalcManual.Size = new System.Drawing.Size(224, 16);
            this.chkGroupRecalcManual.TabIndex = 3;
            this.chkGroupRecalcManual.Text = "再計算時にマニュアルで計算点を入力する";
            this.chkGroupRecalcManual.ThreeState = true;
            this.chkGroupRecalcManual.UseVisualStyleBackColor = true;
            // 
            // grpGroupRecalcManual
            // 
            this.grpGroupRecalcManual.Controls.Add(this.chkGroupRecalcDispSetRevival);
            this.grpGroupRecalcManual.Controls.Add(this.chkGroupRecalcManual);
            this.grpGroupRecalcManual.Location = new System.Drawing.Point(12, 55);
            this.grpGroupRecalcManual.Name = "grpGroupRecalcManual";
            this.grpGroupRecalcManual.ResKey = "Res_Recalculation";
            this.grpGroupRecalcManual.Size = new System.Drawing.Size(475, 69);
            this.grpGroupRecalcManual.TabIndex = 2;
            this.grpGroupRecalcManual.TabStop = false;
            this.grpGroupRecalcManual.Text = "再計算";
            // 
            // chkGroupRecalcDispSetRevival
            // 
            this.chkGroupRecalcDispSetRevival.AutoSize = true;
            this.chkGroupRecalcDispSetRevival.Checked = true;
            this.chkGroupRecalcDispSetRevival.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkGroupRecalcDispSetRevival.Location = new System.Drawing.Point(6, 40);
            this.chkGroupRecalcDispSetRevival.Name = "chkGroupRecalcDispSetRevival";
            this.chkGroupRecalcDispSetRevival.ResKey = "Res_DoReCalcDispSetRevival";
            this.chkGroupRecalcDispSetRevival.Size = new System.Drawing.Size(285, 16);
            this.chkGroupRecalcDispSetRevival.TabIndex = 4;
            this.chkGroupRecalcDispSetRevival.Text = "マニュアル入力画面で輪郭形状の表示設定を再現する";
            this.chkGroupRecalcDispSetRevival.ThreeState = true;
            this.chkGroupRecalcDispSetRevival.UseVisualStyleBackColor = true;
            // 
            // FrmGroupCond
            // 
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(1018, 508);
            this.Controls.Add(this.grpGroupRecalcManual);
            this.Controls.Add(this.ctlGroupLabel);
            this.HelpButtonVisible = true;
            this.MapId = 1608060000;
            this.Name = "FrmGroupCond";
            this.OkButtonVisible = true;
            this.ResKey = "Res_CalculationCondSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "計算条件設定";
            this.Controls.SetChildIndex(this.ctlGroupLabel, 0);
            this.Controls.SetChildIndex(this.grpGroupRecalcManual, 0);
            this.grpGroupRecalcManual.ResumeLayout(false);
            this.grpGroupRecalcManual.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputStringLabel ctlGroupLabel;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpGroupRecalcManual;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkGroupRecalcManual;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkGroupRecalcDispSetRevival;
    }
}
