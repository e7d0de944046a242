namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult.FrameData
{
    partial class FrmCollationResultSelectColumns
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReleaseAll = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.btnSelectAll = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.lblSelectItemsExplanation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.clbColumnList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // btnReleaseAll
            // 
            this.btnReleaseAll.Location = new System.Drawing.Point( 453, 332 );
            this.btnReleaseAll.Name = "btnReleaseAll";
            this.btnReleaseAll.ResKey = "Res_ReleaseAll";
            this.btnReleaseAll.Size = new System.Drawing.Size( 109, 24 );
            this.btnReleaseAll.TabIndex = 8;
            this.btnReleaseAll.Text = "Res_ReleaseAll";
            this.btnReleaseAll.UseVisualStyleBackColor = true;
            this.btnReleaseAll.Click += new System.EventHandler( this.btnReleaseAll_Click );
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point( 330, 332 );
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ResKey = "Res_SelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size( 117, 25 );
            this.btnSelectAll.TabIndex = 7;
            this.btnSelectAll.Text = "Res_SelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler( this.btnSelectAll_Click );
            // 
            // lblSelectItemsExplanation
            // 
            this.lblSelectItemsExplanation.AutoSize = true;
            this.lblSelectItemsExplanation.Location = new System.Drawing.Point( 10, 10 );
            this.lblSelectItemsExplanation.Name = "lblSelectItemsExplanation";
            this.lblSelectItemsExplanation.ResKey = "Res_SelectItems_Explanation";
            this.lblSelectItemsExplanation.Size = new System.Drawing.Size( 152, 12 );
            this.lblSelectItemsExplanation.TabIndex = 5;
            this.lblSelectItemsExplanation.Text = "Res_SelectItems_Explanation";
            // 
            // clbColumnList
            // 
            this.clbColumnList.CheckOnClick = true;
            this.clbColumnList.FormattingEnabled = true;
            this.clbColumnList.Location = new System.Drawing.Point( 12, 35 );
            this.clbColumnList.Name = "clbColumnList";
            this.clbColumnList.Size = new System.Drawing.Size( 550, 284 );
            this.clbColumnList.TabIndex = 6;
            // 
            // FrmCollationResultSelectColumns
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 576, 417 );
            this.Controls.Add( this.btnReleaseAll );
            this.Controls.Add( this.btnSelectAll );
            this.Controls.Add( this.lblSelectItemsExplanation );
            this.Controls.Add( this.clbColumnList );
            this.HelpButtonVisible = true;
            this.MapId = 1605030000;
            this.Name = "FrmCollationResultSelectColumns";
            this.ResKey = "Res_SelectItems";
            this.Text = "FrmCollationResultSelectColumns";
            this.Controls.SetChildIndex( this.clbColumnList, 0 );
            this.Controls.SetChildIndex( this.lblSelectItemsExplanation, 0 );
            this.Controls.SetChildIndex( this.btnSelectAll, 0 );
            this.Controls.SetChildIndex( this.btnReleaseAll, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private SysCond.MultiLanguage.Component.MLangButton btnReleaseAll;
        private SysCond.MultiLanguage.Component.MLangButton btnSelectAll;
        private SysCond.MultiLanguage.Component.MLangLabel lblSelectItemsExplanation;
        private System.Windows.Forms.CheckedListBox clbColumnList;

    }
}
