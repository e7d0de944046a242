using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance
{
	partial class CtlTolerance
	{
        #region m emにて自動生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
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
        
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCollationToleranceRatioType          = new MLangGroupBox();
            this.btnEdit                                 = new MLangButton();
            this.btnWrite                                = new MLangButton();
            this.btnLoad                                 = new MLangButton();
            this.btnSetSpecifiedValue                    = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.grpCollationToleranceRatioType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCollationToleranceRatioType
            // 
            this.grpCollationToleranceRatioType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCollationToleranceRatioType.Controls.Add(this.btnEdit);
            this.grpCollationToleranceRatioType.Controls.Add(this.btnWrite);
            this.grpCollationToleranceRatioType.Controls.Add(this.btnLoad);
            this.grpCollationToleranceRatioType.Location = new System.Drawing.Point(3, 3);
            this.grpCollationToleranceRatioType.Name = "grpCollationToleranceRatioType";
            this.grpCollationToleranceRatioType.ResKey = "Res_Tolerance_CustomSetting";
            this.grpCollationToleranceRatioType.Size = new System.Drawing.Size(382, 68);
            this.grpCollationToleranceRatioType.TabIndex = 7;
            this.grpCollationToleranceRatioType.TabStop = false;
            this.grpCollationToleranceRatioType.Text = "普通公差(カスタム)の設定";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(258, 30);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ResKey = "Res_Edit";
            this.btnEdit.Size = new System.Drawing.Size(120, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(132, 30);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.ResKey = "Res_Export";
            this.btnWrite.Size = new System.Drawing.Size(120, 23);
            this.btnWrite.TabIndex = 2;
            this.btnWrite.Text = "エクスポート";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(6, 30);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.ResKey = "Res_Import";
            this.btnLoad.Size = new System.Drawing.Size(120, 23);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "インポート";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSetSpecifiedValue
            // 
            this.btnSetSpecifiedValue.Location = new System.Drawing.Point(9, 85);
            this.btnSetSpecifiedValue.Name = "btnSetSpecifiedValue";
            this.btnSetSpecifiedValue.ResKey = "Res_Tolerance_SetSpecifiedValue";
            this.btnSetSpecifiedValue.Size = new System.Drawing.Size(183, 23);
            this.btnSetSpecifiedValue.TabIndex = 8;
            this.btnSetSpecifiedValue.Text = "既定値として設定";
            this.btnSetSpecifiedValue.UseVisualStyleBackColor = true;
            this.btnSetSpecifiedValue.Click += new System.EventHandler(this.btnSetSpecifiedValue_Click);
            // 
            // CtlCollationTolerance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSetSpecifiedValue);
            this.Controls.Add(this.grpCollationToleranceRatioType);
            this.Name = "CtlCollationTolerance";
            this.Size = new System.Drawing.Size(388, 111);
            this.grpCollationToleranceRatioType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>普通公差の設定グループ</summary>
        private MLangGroupBox grpCollationToleranceRatioType;
        /// <summary>インポートボタン</summary>
        private MLangButton btnLoad;
        /// <summary>編集ボタン</summary>
        private MLangButton btnEdit;
        /// <summary>エクスポートボタン</summary>
        private MLangButton btnWrite;
        /// <summary>取込ファイル既定値設定ボタン</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnSetSpecifiedValue;
    }
}
