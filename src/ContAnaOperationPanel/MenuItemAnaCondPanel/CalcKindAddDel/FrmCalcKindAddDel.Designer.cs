namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcKindAddDel
{
    partial class FrmCalcKindAddDel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalcKindAddDel));
            this.grbCalcKind = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.btnMoveDown = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.btnMoveUp = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.lsvCustomCalcKind = new System.Windows.Forms.ListView();
            this.cmhCustomHeader = new System.Windows.Forms.ColumnHeader();
            this.lblUsingCalc = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.btnRemove = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.btnAdd = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.lsvSelectCalcKind = new System.Windows.Forms.ListView();
            this.cmhSelectHeader = new System.Windows.Forms.ColumnHeader();
            this.cboCalcKind = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox();
            this.lblCalcKind = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblCalcKindExp = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.grbCalcKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCalcKind
            // 
            this.grbCalcKind.Controls.Add(this.btnMoveDown);
            this.grbCalcKind.Controls.Add(this.btnMoveUp);
            this.grbCalcKind.Controls.Add(this.lsvCustomCalcKind);
            this.grbCalcKind.Controls.Add(this.lblUsingCalc);
            this.grbCalcKind.Controls.Add(this.btnRemove);
            this.grbCalcKind.Controls.Add(this.btnAdd);
            this.grbCalcKind.Controls.Add(this.lsvSelectCalcKind);
            this.grbCalcKind.Controls.Add(this.cboCalcKind);
            this.grbCalcKind.Controls.Add(this.lblCalcKind);
            this.grbCalcKind.Controls.Add(this.lblCalcKindExp);
            this.grbCalcKind.Location = new System.Drawing.Point(12, 12);
            this.grbCalcKind.Name = "grbCalcKind";
            this.grbCalcKind.ResKey = "Res_AddRemoveCalcKind";
            this.grbCalcKind.Size = new System.Drawing.Size(694, 461);
            this.grbCalcKind.TabIndex = 0;
            this.grbCalcKind.TabStop = false;
            this.grbCalcKind.Text = "計算種別追加/削除";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(655, 301);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(25, 25);
            this.btnMoveDown.TabIndex = 9;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(655, 234);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(25, 25);
            this.btnMoveUp.TabIndex = 8;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // lsvCustomCalcKind
            // 
            this.lsvCustomCalcKind.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cmhCustomHeader});
            this.lsvCustomCalcKind.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvCustomCalcKind.HideSelection = false;
            this.lsvCustomCalcKind.Location = new System.Drawing.Point(367, 102);
            this.lsvCustomCalcKind.Name = "lsvCustomCalcKind";
            this.lsvCustomCalcKind.Size = new System.Drawing.Size(282, 353);
            this.lsvCustomCalcKind.TabIndex = 7;
            this.lsvCustomCalcKind.UseCompatibleStateImageBehavior = false;
            this.lsvCustomCalcKind.View = System.Windows.Forms.View.Details;
            this.lsvCustomCalcKind.SelectedIndexChanged += new System.EventHandler(this.lsvListView_SelectedIndexChanged);
            // 
            // lblUsingCalc
            // 
            this.lblUsingCalc.AutoSize = true;
            this.lblUsingCalc.Location = new System.Drawing.Point(365, 79);
            this.lblUsingCalc.Name = "lblUsingCalc";
            this.lblUsingCalc.ResKey = "Res_UsingCalc";
            this.lblUsingCalc.Size = new System.Drawing.Size(66, 12);
            this.lblUsingCalc.TabIndex = 6;
            this.lblUsingCalc.Text = "良く使う計算";
            // 
            // btnRemove
            // 
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(320, 301);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(25, 25);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(320, 234);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(25, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lsvSelectCalcKind
            // 
            this.lsvSelectCalcKind.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cmhSelectHeader});
            this.lsvSelectCalcKind.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvSelectCalcKind.HideSelection = false;
            this.lsvSelectCalcKind.Location = new System.Drawing.Point(17, 102);
            this.lsvSelectCalcKind.Name = "lsvSelectCalcKind";
            this.lsvSelectCalcKind.Size = new System.Drawing.Size(282, 353);
            this.lsvSelectCalcKind.TabIndex = 3;
            this.lsvSelectCalcKind.UseCompatibleStateImageBehavior = false;
            this.lsvSelectCalcKind.View = System.Windows.Forms.View.Details;
            this.lsvSelectCalcKind.SelectedIndexChanged += new System.EventHandler(this.lsvListView_SelectedIndexChanged);
            // 
            // cboCalcKind
            // 
            this.cboCalcKind.CanResizeHeight = false;
            this.cboCalcKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcKind.FormattingEnabled = true;
            this.cboCalcKind.Location = new System.Drawing.Point(103, 76);
            this.cboCalcKind.Name = "cboCalcKind";
            this.cboCalcKind.Size = new System.Drawing.Size(196, 20);
            this.cboCalcKind.TabIndex = 2;
            this.cboCalcKind.SelectedIndexChanged += new System.EventHandler(this.cboCalcKind_SelectedIndexChanged);
            // 
            // lblCalcKind
            // 
            this.lblCalcKind.AutoSize = true;
            this.lblCalcKind.Location = new System.Drawing.Point(15, 79);
            this.lblCalcKind.Name = "lblCalcKind";
            this.lblCalcKind.ResKey = "Res_CalcKind";
            this.lblCalcKind.Size = new System.Drawing.Size(53, 12);
            this.lblCalcKind.TabIndex = 1;
            this.lblCalcKind.Text = "計算種別";
            // 
            // lblCalcKindExp
            // 
            this.lblCalcKindExp.Location = new System.Drawing.Point(15, 26);
            this.lblCalcKindExp.Name = "lblCalcKindExp";
            this.lblCalcKindExp.ResKey = "Res_AddRemoveCalcKind_Explanation";
            this.lblCalcKindExp.Size = new System.Drawing.Size(642, 42);
            this.lblCalcKindExp.TabIndex = 0;
            this.lblCalcKindExp.Text = "良く使う計算種別をグループに登録することが可能です。計算種別リストから計算種別を選択し、良く使う計算グループへ登録してください。";
            // 
            // FrmCalcKindAddDel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(718, 535);
            this.Controls.Add(this.grbCalcKind);
            this.HelpButtonVisible = true;
            this.MapId = 1602120000;
            this.Name = "FrmCalcKindAddDel";
            this.OkButtonVisible = true;
            this.ResKey = "Res_AddRemoveCalcKind";
            this.Text = "計算種別追加/削除";
            this.Controls.SetChildIndex(this.grbCalcKind, 0);
            this.grbCalcKind.ResumeLayout(false);
            this.grbCalcKind.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbCalcKind;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCalcKindExp;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangComboBox cboCalcKind;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCalcKind;
        private System.Windows.Forms.ListView lsvSelectCalcKind;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnAdd;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnRemove;
        private System.Windows.Forms.ListView lsvCustomCalcKind;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblUsingCalc;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnMoveUp;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnMoveDown;
        private System.Windows.Forms.ColumnHeader cmhSelectHeader;
        private System.Windows.Forms.ColumnHeader cmhCustomHeader;
    }
}
