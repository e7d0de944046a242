namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
    partial class CtlDispItemListContAnaPanel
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
            this.grbDispItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlDispItemList = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem.CtlDispItemList();
            this.lblSelectDispItemExplanation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.chkAutoContAna = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.btnReflectDispItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.btnReflectLayout = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.grbLayoutFile = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlLayoutList = new Brasanor.Selrazo.Tims.Document.LayoutReflection.FileSelect.CtlLayoutList();
            this.grbDispItem.SuspendLayout();
            this.grbLayoutFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbDispItem
            // 
            this.grbDispItem.Controls.Add(this.ctlDispItemList);
            this.grbDispItem.Controls.Add(this.lblSelectDispItemExplanation);
            this.grbDispItem.Location = new System.Drawing.Point(8, 50);
            this.grbDispItem.Name = "grbDispItem";
            this.grbDispItem.ResKey = "Res_DispItemContAnaData_Label";
            this.grbDispItem.Size = new System.Drawing.Size(557, 321);
            this.grbDispItem.TabIndex = 0;
            this.grbDispItem.TabStop = false;
            this.grbDispItem.Text = "Res_DispItemContAnaData_Label";
            // 
            // ctlDispItemList
            // 
            this.ctlDispItemList.Location = new System.Drawing.Point(10, 44);
            this.ctlDispItemList.Name = "ctlDispItemList";
            this.ctlDispItemList.Size = new System.Drawing.Size(538, 274);
            this.ctlDispItemList.TabIndex = 1;
            // 
            // lblSelectDispItemExplanation
            // 
            this.lblSelectDispItemExplanation.AutoSize = true;
            this.lblSelectDispItemExplanation.Location = new System.Drawing.Point(14, 24);
            this.lblSelectDispItemExplanation.Name = "lblSelectDispItemExplanation";
            this.lblSelectDispItemExplanation.ResKey = "Res_SelectDispItem_Explanation";
            this.lblSelectDispItemExplanation.Size = new System.Drawing.Size(169, 12);
            this.lblSelectDispItemExplanation.TabIndex = 0;
            this.lblSelectDispItemExplanation.Text = "Res_SelectDispItem_Explanation";
            // 
            // chkAutoContAna
            // 
            this.chkAutoContAna.AutoSize = true;
            this.chkAutoContAna.Location = new System.Drawing.Point(8, 377);
            this.chkAutoContAna.Name = "chkAutoContAna";
            this.chkAutoContAna.ResKey = "Res_AutoContAnaAnalysis";
            this.chkAutoContAna.Size = new System.Drawing.Size(160, 16);
            this.chkAutoContAna.TabIndex = 2;
            this.chkAutoContAna.Text = "Res_AutoContAnaAnalysis";
            this.chkAutoContAna.UseVisualStyleBackColor = true;
            // 
            // btnReflectDispItem
            // 
            this.btnReflectDispItem.AutoSize = true;
            this.btnReflectDispItem.Checked = true;
            this.btnReflectDispItem.Location = new System.Drawing.Point(8, 29);
            this.btnReflectDispItem.Name = "btnReflectDispItem";
            this.btnReflectDispItem.ResKey = "Res_UseDisplayItem";
            this.btnReflectDispItem.Size = new System.Drawing.Size(123, 16);
            this.btnReflectDispItem.TabIndex = 11;
            this.btnReflectDispItem.TabStop = true;
            this.btnReflectDispItem.Text = "表示項目を使用する";
            this.btnReflectDispItem.UseVisualStyleBackColor = true;
            // 
            // btnReflectLayout
            // 
            this.btnReflectLayout.AutoSize = true;
            this.btnReflectLayout.Location = new System.Drawing.Point(8, 7);
            this.btnReflectLayout.Name = "btnReflectLayout";
            this.btnReflectLayout.ResKey = "Res_UseLayout";
            this.btnReflectLayout.Size = new System.Drawing.Size(119, 16);
            this.btnReflectLayout.TabIndex = 10;
            this.btnReflectLayout.Text = "レイアウトを使用する";
            this.btnReflectLayout.UseVisualStyleBackColor = true;
            this.btnReflectLayout.CheckedChanged += new System.EventHandler(this.btnReflectLayout_CheckedChanged);
            // 
            // grbLayoutFile
            // 
            this.grbLayoutFile.Controls.Add(this.ctlLayoutList);
            this.grbLayoutFile.Location = new System.Drawing.Point(8, 50);
            this.grbLayoutFile.Name = "grbLayoutFile";
            this.grbLayoutFile.ResKey = "Res_LayoutSettings";
            this.grbLayoutFile.Size = new System.Drawing.Size(557, 321);
            this.grbLayoutFile.TabIndex = 12;
            this.grbLayoutFile.TabStop = false;
            this.grbLayoutFile.Text = "Res_LayoutSettings";
            // 
            // ctlLayoutList
            // 
            this.ctlLayoutList.BackColor = System.Drawing.SystemColors.Control;
            this.ctlLayoutList.Location = new System.Drawing.Point(10, 18);
            this.ctlLayoutList.Name = "ctlLayoutList";
            this.ctlLayoutList.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ctlLayoutList.Size = new System.Drawing.Size(346, 271);
            this.ctlLayoutList.TabIndex = 1;
            // 
            // CtlDispItemListContAnaPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnReflectDispItem);
            this.Controls.Add(this.btnReflectLayout);
            this.Controls.Add(this.chkAutoContAna);
            this.Controls.Add(this.grbLayoutFile);
            this.Controls.Add(this.grbDispItem);
            this.Name = "CtlDispItemListContAnaPanel";
            this.Size = new System.Drawing.Size(573, 400);
            this.Load += new System.EventHandler(this.CtlDispItemListContAnaPanel_Load);
            this.grbDispItem.ResumeLayout(false);
            this.grbDispItem.PerformLayout();
            this.grbLayoutFile.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>表示項目情報グループボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbDispItem;

        /// <summary>表示項目説明ラベル</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSelectDispItemExplanation;

        /// <summary>表示項目リスト</summary>
        private DisplayItem.CtlDispItemList ctlDispItemList;

        /// <summary>自動解析条件チェックボックス</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkAutoContAna;

        /// <summary>表示項目使用ラジオボタン</summary>
        private SysCond.MultiLanguage.Component.MLangRadioButton btnReflectDispItem;
        private SysCond.MultiLanguage.Component.MLangRadioButton btnReflectLayout;
        private SysCond.MultiLanguage.Component.MLangGroupBox grbLayoutFile;
        private Document.LayoutReflection.FileSelect.CtlLayoutList ctlLayoutList;
    }
}
