namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    partial class FrmResultGroupEdit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResultGroupEdit));
            this.ctbResultGroupEdit = new global::C1.Win.C1Command.C1ToolBar();
            this.chdResultGroupEdit = new global::C1.Win.C1Command.C1CommandHolder();
            this.cmdMoveUp = new global::C1.Win.C1Command.C1Command();
            this.cmdMoveDown = new global::C1.Win.C1Command.C1Command();
            this.cmdNewGroup = new global::C1.Win.C1Command.C1Command();
            this.cmdReleaseGroup = new global::C1.Win.C1Command.C1Command();
            this.cmdMoveToGroup = new global::C1.Win.C1Command.C1Command();
            this.clkMoveUp = new global::C1.Win.C1Command.C1CommandLink();
            this.clkMoveDown = new global::C1.Win.C1Command.C1CommandLink();
            this.clkNewGroup = new global::C1.Win.C1Command.C1CommandLink();
            this.clkReleaseGroup = new global::C1.Win.C1Command.C1CommandLink();
            this.clkMoveToGroup = new global::C1.Win.C1Command.C1CommandLink();
            this.ctlInputStringGroup = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputStringLabel();
            this.btnReset = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.trvCalcArea = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CalcResTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.chdResultGroupEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ctbResultGroupEdit
            // 
            this.ctbResultGroupEdit.AccessibleName = "Tool Bar";
            this.ctbResultGroupEdit.AutoSize = false;
            this.ctbResultGroupEdit.CommandHolder = this.chdResultGroupEdit;
            this.ctbResultGroupEdit.CommandLinks.AddRange(new global::C1.Win.C1Command.C1CommandLink[] {
            this.clkMoveUp,
            this.clkMoveDown,
            this.clkNewGroup,
            this.clkReleaseGroup,
            this.clkMoveToGroup});
            this.ctbResultGroupEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctbResultGroupEdit.Location = new System.Drawing.Point(0, 0);
            this.ctbResultGroupEdit.Movable = false;
            this.ctbResultGroupEdit.Name = "ctbResultGroupEdit";
            this.ctbResultGroupEdit.Size = new System.Drawing.Size(1018, 24);
            this.ctbResultGroupEdit.Text = "c1ToolBar1";
            this.ctbResultGroupEdit.VisualStyleBase = global::C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // chdResultGroupEdit
            // 
            this.chdResultGroupEdit.Commands.Add(this.cmdMoveUp);
            this.chdResultGroupEdit.Commands.Add(this.cmdMoveDown);
            this.chdResultGroupEdit.Commands.Add(this.cmdNewGroup);
            this.chdResultGroupEdit.Commands.Add(this.cmdReleaseGroup);
            this.chdResultGroupEdit.Commands.Add(this.cmdMoveToGroup);
            this.chdResultGroupEdit.Owner = this;
            // 
            // cmdMoveUp
            // 
            this.cmdMoveUp.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMoveUp.Icon")));
            this.cmdMoveUp.Name = "cmdMoveUp";
            this.cmdMoveUp.Text = "上へ移動";
            this.cmdMoveUp.Click += new global::C1.Win.C1Command.ClickEventHandler(this.Button_Click);
            // 
            // cmdMoveDown
            // 
            this.cmdMoveDown.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMoveDown.Icon")));
            this.cmdMoveDown.Name = "cmdMoveDown";
            this.cmdMoveDown.Text = "下へ移動";
            this.cmdMoveDown.Click += new global::C1.Win.C1Command.ClickEventHandler(this.Button_Click);
            // 
            // cmdNewGroup
            // 
            this.cmdNewGroup.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdNewGroup.Icon")));
            this.cmdNewGroup.Name = "cmdNewGroup";
            this.cmdNewGroup.Text = "新規グループ";
            this.cmdNewGroup.Click += new global::C1.Win.C1Command.ClickEventHandler(this.Button_Click);
            // 
            // cmdReleaseGroup
            // 
            this.cmdReleaseGroup.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdReleaseGroup.Icon")));
            this.cmdReleaseGroup.Name = "cmdReleaseGroup";
            this.cmdReleaseGroup.Text = "グループの解除";
            this.cmdReleaseGroup.Click += new global::C1.Win.C1Command.ClickEventHandler(this.Button_Click);
            // 
            // cmdMoveToGroup
            // 
            this.cmdMoveToGroup.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMoveToGroup.Icon")));
            this.cmdMoveToGroup.Name = "cmdMoveToGroup";
            this.cmdMoveToGroup.Text = "グループへの移動";
            this.cmdMoveToGroup.Click += new global::C1.Win.C1Command.ClickEventHandler(this.Button_Click);
            // 
            // clkMoveUp
            // 
            this.clkMoveUp.Command = this.cmdMoveUp;
            // 
            // clkMoveDown
            // 
            this.clkMoveDown.Command = this.cmdMoveDown;
            this.clkMoveDown.SortOrder = 1;
            // 
            // clkNewGroup
            // 
            this.clkNewGroup.Command = this.cmdNewGroup;
            this.clkNewGroup.SortOrder = 2;
            // 
            // clkReleaseGroup
            // 
            this.clkReleaseGroup.Command = this.cmdReleaseGroup;
            this.clkReleaseGroup.SortOrder = 3;
            // 
            // clkMoveToGroup
            // 
            this.clkMoveToGroup.Command = this.cmdMoveToGroup;
            this.clkMoveToGroup.SortOrder = 4;
            // 
            // ctlInputStringGroup
            // 
            this.ctlInputStringGroup.LabelResKey = "Res_GroupLabel";
            this.ctlInputStringGroup.LabelText = "グループラベル";
            this.ctlInputStringGroup.Location = new System.Drawing.Point(12, 399);
            this.ctlInputStringGroup.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputStringGroup.Name = "ctlInputStringGroup";
            this.ctlInputStringGroup.Size = new System.Drawing.Size(341, 37);
            this.ctlInputStringGroup.TabIndex = 1;
            this.ctlInputStringGroup.Validating += new System.ComponentModel.CancelEventHandler(this.ctlInputStringGroup_Validating);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(12, 463);
            this.btnReset.Name = "btnReset";
            this.btnReset.ResKey = "Res_Reset";
            this.btnReset.Size = new System.Drawing.Size(92, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "リセット";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // trvCalcArea
            // 
            this.trvCalcArea.HideSelection = false;
            this.trvCalcArea.Location = new System.Drawing.Point(0, 24);
            this.trvCalcArea.Name = "trvCalcArea";
            this.trvCalcArea.Size = new System.Drawing.Size(1018, 369);
            this.trvCalcArea.TabIndex = 0;
            this.trvCalcArea.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvCalcArea_AfterSelect);
            this.trvCalcArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvCalcArea_MouseDown);
            this.trvCalcArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvCalcArea_KeyDown);
            // 
            // FrmResultGroupEdit
            // 
            this.ClientSize = new System.Drawing.Size(1018, 508);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.ctlInputStringGroup);
            this.Controls.Add(this.trvCalcArea);
            this.Controls.Add(this.ctbResultGroupEdit);
            this.HelpButtonVisible = true;
            this.MapId = ((uint)(1613080000u));
            this.Name = "FrmResultGroupEdit";
            this.ResKey = "Res_GroupEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループ編集";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmResultGroupEdit_FormClosed);
            this.Controls.SetChildIndex(this.ctbResultGroupEdit, 0);
            this.Controls.SetChildIndex(this.trvCalcArea, 0);
            this.Controls.SetChildIndex(this.ctlInputStringGroup, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chdResultGroupEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbResultGroupEdit;
        private C1.Win.C1Command.C1CommandHolder chdResultGroupEdit;
        private C1.Win.C1Command.C1CommandLink clkMoveUp;
        private C1.Win.C1Command.C1Command cmdMoveDown;
        private C1.Win.C1Command.C1CommandLink clkMoveDown;
        private C1.Win.C1Command.C1Command cmdReleaseGroup;
        private C1.Win.C1Command.C1Command cmdMoveToGroup;
        private C1.Win.C1Command.C1CommandLink clkNewGroup;
        private C1.Win.C1Command.C1CommandLink clkReleaseGroup;
        private C1.Win.C1Command.C1CommandLink clkMoveToGroup;
        private CalcResTreeView trvCalcArea;
        private C1.Win.C1Command.C1Command cmdMoveUp;
        private C1.Win.C1Command.C1Command cmdNewGroup;
        private SysCond.MultiLanguage.Component.MLangInputStringLabel ctlInputStringGroup;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnReset;
    }
}
