namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem
{
    partial class CtlDispItemList
    {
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlDispItemList));
            this.btnRemoveItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.btnAddItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.grbDispItemList = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.btnMoveDown = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.btnMoveUp = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.lsvDispItemList = new System.Windows.Forms.ListView();
            this.grbSelectDispItemList = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.lsvSelectableDispItemList = new System.Windows.Forms.ListView();
            this.grbDispItemList.SuspendLayout();
            this.grbSelectDispItemList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveItem.Image")));
            this.btnRemoveItem.Location = new System.Drawing.Point(241, 150);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(25, 25);
            this.btnRemoveItem.TabIndex = 2;
            this.btnRemoveItem.UseVisualStyleBackColor = true;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Image = ((System.Drawing.Image)(resources.GetObject("btnAddItem.Image")));
            this.btnAddItem.Location = new System.Drawing.Point(241, 101);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(25, 25);
            this.btnAddItem.TabIndex = 1;
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // grbDispItemList
            // 
            this.grbDispItemList.Controls.Add(this.btnMoveDown);
            this.grbDispItemList.Controls.Add(this.btnMoveUp);
            this.grbDispItemList.Controls.Add(this.lsvDispItemList);
            this.grbDispItemList.Location = new System.Drawing.Point(272, 3);
            this.grbDispItemList.Name = "grbDispItemList";
            this.grbDispItemList.ResKey = "Res_DisplayItem";
            this.grbDispItemList.Size = new System.Drawing.Size(260, 267);
            this.grbDispItemList.TabIndex = 3;
            this.grbDispItemList.TabStop = false;
            this.grbDispItemList.Text = "Res_DisplayItem";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(227, 147);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(25, 25);
            this.btnMoveDown.TabIndex = 2;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(227, 98);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(25, 25);
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // lsvDispItemList
            // 
            this.lsvDispItemList.HideSelection = false;
            this.lsvDispItemList.LabelWrap = false;
            this.lsvDispItemList.Location = new System.Drawing.Point(6, 18);
            this.lsvDispItemList.Name = "lsvDispItemList";
            this.lsvDispItemList.Scrollable = false;
            this.lsvDispItemList.Size = new System.Drawing.Size(215, 238);
            this.lsvDispItemList.TabIndex = 0;
            this.lsvDispItemList.UseCompatibleStateImageBehavior = false;
            this.lsvDispItemList.View = System.Windows.Forms.View.List;
            this.lsvDispItemList.SelectedIndexChanged += new System.EventHandler(this.lsvListView_SelectedIndexChanged);
            // 
            // grbSelectDispItemList
            // 
            this.grbSelectDispItemList.Controls.Add(this.lsvSelectableDispItemList);
            this.grbSelectDispItemList.Location = new System.Drawing.Point(5, 3);
            this.grbSelectDispItemList.Name = "grbSelectDispItemList";
            this.grbSelectDispItemList.ResKey = "Res_SelectableDisplayItem";
            this.grbSelectDispItemList.Size = new System.Drawing.Size(230, 267);
            this.grbSelectDispItemList.TabIndex = 0;
            this.grbSelectDispItemList.TabStop = false;
            this.grbSelectDispItemList.Text = "Res_SelectableDisplayItem";
            // 
            // lsvSelectableDispItemList
            // 
            this.lsvSelectableDispItemList.HideSelection = false;
            this.lsvSelectableDispItemList.LabelWrap = false;
            this.lsvSelectableDispItemList.Location = new System.Drawing.Point(8, 20);
            this.lsvSelectableDispItemList.Name = "lsvSelectableDispItemList";
            this.lsvSelectableDispItemList.Scrollable = false;
            this.lsvSelectableDispItemList.Size = new System.Drawing.Size(215, 238);
            this.lsvSelectableDispItemList.TabIndex = 0;
            this.lsvSelectableDispItemList.UseCompatibleStateImageBehavior = false;
            this.lsvSelectableDispItemList.View = System.Windows.Forms.View.List;
            this.lsvSelectableDispItemList.SelectedIndexChanged += new System.EventHandler(this.lsvListView_SelectedIndexChanged);
            // 
            // CtlDispItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnRemoveItem);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.grbDispItemList);
            this.Controls.Add(this.grbSelectDispItemList);
            this.Name = "CtlDispItemList";
            this.Size = new System.Drawing.Size(538, 280);
            this.grbDispItemList.ResumeLayout(false);
            this.grbSelectDispItemList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private SysCond.MultiLanguage.Component.MLangGroupBox grbSelectDispItemList;
        private SysCond.MultiLanguage.Component.MLangGroupBox grbDispItemList;
        private System.Windows.Forms.ListView lsvSelectableDispItemList;
        private SysCond.MultiLanguage.Component.MLangNormalButton btnMoveDown;
        private SysCond.MultiLanguage.Component.MLangNormalButton btnMoveUp;
        private System.Windows.Forms.ListView lsvDispItemList;
        private SysCond.MultiLanguage.Component.MLangNormalButton btnAddItem;
        private SysCond.MultiLanguage.Component.MLangNormalButton btnRemoveItem;
    }
}
