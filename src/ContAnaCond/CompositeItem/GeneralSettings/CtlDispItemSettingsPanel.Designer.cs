namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
    partial class CtlDispItemSettingsPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbAutoCreateSurfAnaData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbCreateAnalysisData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkCreateNominalData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.chkCreateAnalysisData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.lblAutoCreateSurfAnaDataExplanation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.chkOverlapContAna = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.grbAutoCreateSurfAnaData.SuspendLayout();
            this.grbCreateAnalysisData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAutoCreateSurfAnaData
            // 
            this.grbAutoCreateSurfAnaData.Controls.Add(this.grbCreateAnalysisData);
            this.grbAutoCreateSurfAnaData.Controls.Add(this.lblAutoCreateSurfAnaDataExplanation);
            this.grbAutoCreateSurfAnaData.Location = new System.Drawing.Point(8, 15);
            this.grbAutoCreateSurfAnaData.Name = "grbAutoCreateSurfAnaData";
            this.grbAutoCreateSurfAnaData.ResKey = "Res_AutoCreateContAnaData_Label";
            this.grbAutoCreateSurfAnaData.Size = new System.Drawing.Size(557, 180);
            this.grbAutoCreateSurfAnaData.TabIndex = 0;
            this.grbAutoCreateSurfAnaData.TabStop = false;
            this.grbAutoCreateSurfAnaData.Text = "Res_AutoCreateContAnaData_Label";
            // 
            // grbCreateAnalysisData
            // 
            this.grbCreateAnalysisData.Controls.Add(this.chkOverlapContAna);
            this.grbCreateAnalysisData.Controls.Add(this.chkCreateNominalData);
            this.grbCreateAnalysisData.Controls.Add(this.chkCreateAnalysisData);
            this.grbCreateAnalysisData.Location = new System.Drawing.Point(21, 55);
            this.grbCreateAnalysisData.Name = "grbCreateAnalysisData";
            this.grbCreateAnalysisData.ResKey = "Res_CreateAnalysisData_Label";
            this.grbCreateAnalysisData.Size = new System.Drawing.Size(520, 110);
            this.grbCreateAnalysisData.TabIndex = 1;
            this.grbCreateAnalysisData.TabStop = false;
            this.grbCreateAnalysisData.Text = "Res_CreateAnalysisData_Label";
            // 
            // chkCreateNominalData
            // 
            this.chkCreateNominalData.AutoSize = true;
            this.chkCreateNominalData.Enabled = false;
            this.chkCreateNominalData.Location = new System.Drawing.Point(34, 51);
            this.chkCreateNominalData.Name = "chkCreateNominalData";
            this.chkCreateNominalData.ResKey = "Res_CreateNominalData_Caption";
            this.chkCreateNominalData.Size = new System.Drawing.Size(190, 16);
            this.chkCreateNominalData.TabIndex = 1;
            this.chkCreateNominalData.Text = "Res_CreateNominalData_Caption";
            this.chkCreateNominalData.UseVisualStyleBackColor = true;
            // 
            // chkCreateAnalysisData
            // 
            this.chkCreateAnalysisData.AutoSize = true;
            this.chkCreateAnalysisData.Location = new System.Drawing.Point(6, 29);
            this.chkCreateAnalysisData.Name = "chkCreateAnalysisData";
            this.chkCreateAnalysisData.ResKey = "Res_CreateAnalysisData_Caption";
            this.chkCreateAnalysisData.Size = new System.Drawing.Size(193, 16);
            this.chkCreateAnalysisData.TabIndex = 0;
            this.chkCreateAnalysisData.Text = "Res_CreateAnalysisData_Caption";
            this.chkCreateAnalysisData.UseVisualStyleBackColor = true;
            this.chkCreateAnalysisData.CheckedChanged += new System.EventHandler(this.chkCreateAnalysisData_CheckedChanged);
            // 
            // lblAutoCreateSurfAnaDataExplanation
            // 
            this.lblAutoCreateSurfAnaDataExplanation.AutoEllipsis = true;
            this.lblAutoCreateSurfAnaDataExplanation.AutoSize = true;
            this.lblAutoCreateSurfAnaDataExplanation.Location = new System.Drawing.Point(19, 23);
            this.lblAutoCreateSurfAnaDataExplanation.Name = "lblAutoCreateSurfAnaDataExplanation";
            this.lblAutoCreateSurfAnaDataExplanation.ResKey = "Res_AutoCreateSurfAnaData_Explanation";
            this.lblAutoCreateSurfAnaDataExplanation.Size = new System.Drawing.Size(215, 12);
            this.lblAutoCreateSurfAnaDataExplanation.TabIndex = 0;
            this.lblAutoCreateSurfAnaDataExplanation.Text = "Res_AutoCreateSurfAnaData_Explanation";
            // 
            // chkOverlapContAna
            // 
            this.chkOverlapContAna.AutoSize = true;
            this.chkOverlapContAna.Enabled = false;
            this.chkOverlapContAna.Location = new System.Drawing.Point(34, 73);
            this.chkOverlapContAna.Name = "chkOverlapContAna";
            this.chkOverlapContAna.ResKey = "Res_OverlapContAna_Caption";
            this.chkOverlapContAna.Size = new System.Drawing.Size(164, 16);
            this.chkOverlapContAna.TabIndex = 2;
            this.chkOverlapContAna.Text = "オーバーラップ解析で表示する";
            this.chkOverlapContAna.UseVisualStyleBackColor = true;
            // 
            // CtlDispItemSettingsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbAutoCreateSurfAnaData);
            this.Name = "CtlDispItemSettingsPanel";
            this.Size = new System.Drawing.Size(573, 344);
            this.Load += new System.EventHandler(this.CtlDispItemSettingsPanel_Load);
            this.grbAutoCreateSurfAnaData.ResumeLayout(false);
            this.grbAutoCreateSurfAnaData.PerformLayout();
            this.grbCreateAnalysisData.ResumeLayout(false);
            this.grbCreateAnalysisData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>自動解析で作成するデータフレーム設定グループボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbAutoCreateSurfAnaData;
        
        /// <summary>作成する解析データグループボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbCreateAnalysisData;

        /// <summary>オート解析で作成するデータフレーム設定の説明ラベル</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblAutoCreateSurfAnaDataExplanation;

        /// <summary>作成する解析データチェックボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkCreateAnalysisData;

        /// <summary>設計値座標を作成するチェックボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkCreateNominalData;

        /// <summary>オーバーラップ解析で表示するチェックボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkOverlapContAna;
    }
}
