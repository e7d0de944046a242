namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove
{
	partial class CtlAddRemoveContAnaFormData
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnAdd;
		private global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton btnDelete;
		private global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalDataGridView dgvManagerData;
		private global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalDataGridView dgvPoolItems;
		private global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblContAnaManagerData;
		private global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDataPoolData;
		private System.Windows.Forms.DataGridViewImageColumn Image;
		private System.Windows.Forms.DataGridViewImageColumn DataPoolIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn Label;
		private System.Windows.Forms.DataGridViewTextBoxColumn Place;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDelete = new global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            this.lblDataPoolData = new global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblContAnaManagerData = new global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.dgvManagerData = new global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalDataGridView();
            this.Place = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPoolItems = new global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalDataGridView();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.DataPoolIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvManagerData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoolItems)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.arrow_normal_right_y;
            this.btnDelete.Location = new System.Drawing.Point(503, 239);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(48, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TabStop = false;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblDataPoolData
            // 
            this.lblDataPoolData.AutoSize = true;
            this.lblDataPoolData.Location = new System.Drawing.Point(565, 11);
            this.lblDataPoolData.Name = "lblDataPoolData";
            this.lblDataPoolData.ResKey = "Res_DataPoolData";
            this.lblDataPoolData.Size = new System.Drawing.Size(71, 12);
            this.lblDataPoolData.TabIndex = 4;
            this.lblDataPoolData.Text = "mLangLabel2";
            // 
            // lblContAnaManagerData
            // 
            this.lblContAnaManagerData.AutoSize = true;
            this.lblContAnaManagerData.Location = new System.Drawing.Point(11, 11);
            this.lblContAnaManagerData.Name = "lblContAnaManagerData";
            this.lblContAnaManagerData.ResKey = "Res_ContAnaManagerData";
            this.lblContAnaManagerData.Size = new System.Drawing.Size(71, 12);
            this.lblContAnaManagerData.TabIndex = 0;
            this.lblContAnaManagerData.Text = "mLangLabel1";
            // 
            // dgvManagerData
            // 
            this.dgvManagerData.AllowUserToAddRows = false;
            this.dgvManagerData.AllowUserToDeleteRows = false;
            this.dgvManagerData.AllowUserToResizeRows = false;
            this.dgvManagerData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvManagerData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvManagerData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvManagerData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvManagerData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Place,
            this.dataGridViewImageColumn1,
            this.dataGridViewImageColumn2,
            this.dataGridViewTextBoxColumn1});
            this.dgvManagerData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvManagerData.Location = new System.Drawing.Point(13, 26);
            this.dgvManagerData.MultiSelect = false;
            this.dgvManagerData.Name = "dgvManagerData";
            this.dgvManagerData.ReadOnly = true;
            this.dgvManagerData.RowHeadersVisible = false;
            this.dgvManagerData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvManagerData.RowTemplate.Height = 40;
            this.dgvManagerData.RowTemplate.ReadOnly = true;
            this.dgvManagerData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvManagerData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvManagerData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvManagerData.ShowEditingIcon = false;
            this.dgvManagerData.Size = new System.Drawing.Size(471, 465);
            this.dgvManagerData.StandardTab = true;
            this.dgvManagerData.TabIndex = 1;
            this.dgvManagerData.TabStop = false;
            this.dgvManagerData.SelectionChanged += new System.EventHandler(this.dgvManagerData_SelectionChanged);
            // 
            // Place
            // 
            this.Place.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Place.DefaultCellStyle = dataGridViewCellStyle1;
            this.Place.Frozen = true;
            this.Place.HeaderText = "Res_FormPlace";
            this.Place.MinimumWidth = 120;
            this.Place.Name = "Place";
            this.Place.ReadOnly = true;
            this.Place.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Place.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Place.Width = 120;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImageColumn1.FillWeight = 40F;
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "Res_PreviewImage";
            this.dataGridViewImageColumn1.MinimumWidth = 64;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 64;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.FillWeight = 50F;
            this.dataGridViewImageColumn2.Frozen = true;
            this.dataGridViewImageColumn2.HeaderText = "Res_Icon";
            this.dataGridViewImageColumn2.MinimumWidth = 50;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.HeaderText = "Res_Label";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 180;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvPoolItems
            // 
            this.dgvPoolItems.AllowUserToAddRows = false;
            this.dgvPoolItems.AllowUserToDeleteRows = false;
            this.dgvPoolItems.AllowUserToResizeRows = false;
            this.dgvPoolItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPoolItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPoolItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvPoolItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoolItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Image,
            this.DataPoolIcon,
            this.Label});
            this.dgvPoolItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPoolItems.Location = new System.Drawing.Point(567, 26);
            this.dgvPoolItems.MultiSelect = false;
            this.dgvPoolItems.Name = "dgvPoolItems";
            this.dgvPoolItems.ReadOnly = true;
            this.dgvPoolItems.RowHeadersVisible = false;
            this.dgvPoolItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPoolItems.RowTemplate.Height = 40;
            this.dgvPoolItems.RowTemplate.ReadOnly = true;
            this.dgvPoolItems.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPoolItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPoolItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPoolItems.ShowEditingIcon = false;
            this.dgvPoolItems.Size = new System.Drawing.Size(303, 465);
            this.dgvPoolItems.StandardTab = true;
            this.dgvPoolItems.TabIndex = 5;
            this.dgvPoolItems.TabStop = false;
            this.dgvPoolItems.SelectionChanged += new System.EventHandler(this.dgvPoolItems_SelectionChanged);
            // 
            // Image
            // 
            this.Image.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.Image.DefaultCellStyle = dataGridViewCellStyle4;
            this.Image.FillWeight = 40F;
            this.Image.Frozen = true;
            this.Image.HeaderText = "Res_PreviewImage";
            this.Image.MinimumWidth = 64;
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Image.Width = 64;
            // 
            // DataPoolIcon
            // 
            this.DataPoolIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataPoolIcon.FillWeight = 50F;
            this.DataPoolIcon.Frozen = true;
            this.DataPoolIcon.HeaderText = "Res_Icon";
            this.DataPoolIcon.MinimumWidth = 50;
            this.DataPoolIcon.Name = "DataPoolIcon";
            this.DataPoolIcon.ReadOnly = true;
            this.DataPoolIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataPoolIcon.Width = 50;
            // 
            // Label
            // 
            this.Label.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Label.DefaultCellStyle = dataGridViewCellStyle5;
            this.Label.HeaderText = "Res_Label";
            this.Label.MinimumWidth = 180;
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            this.Label.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.arrow_normal_left_y;
            this.btnAdd.Location = new System.Drawing.Point(503, 180);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.TabStop = false;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // CtlAddRemoveContAnaFormData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblDataPoolData);
            this.Controls.Add(this.lblContAnaManagerData);
            this.Controls.Add(this.dgvManagerData);
            this.Controls.Add(this.dgvPoolItems);
            this.Name = "CtlAddRemoveContAnaFormData";
            this.Size = new System.Drawing.Size(885, 501);
            ((System.ComponentModel.ISupportInitialize)(this.dgvManagerData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoolItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
