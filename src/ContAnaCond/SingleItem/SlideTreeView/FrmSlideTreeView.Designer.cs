using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView
{
    /// <summary>
    /// 基板座標系座標条件設定フォーム(TreeView)
    /// </summary>
    partial class FrmSlideTreeView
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.ctlTreeViewControl = new CondTreeView();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Name = "spcMain";
            // 
            // spcMain.Panel1
            // 
            this.spcMain.Panel1.Controls.Add(this.ctlTreeViewControl);
            this.spcMain.Size = new System.Drawing.Size(1018, 368);
            this.spcMain.Panel2MinSize = 800;
            this.spcMain.Panel1MinSize = 100;
            this.spcMain.SplitterDistance = 206;
            this.spcMain.TabIndex = 5;
            this.spcMain.TabStop = false;
            // 
            // ctlTreeViewControl
            // 
            this.ctlTreeViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlTreeViewControl.Location = new System.Drawing.Point(0, 0);
            this.ctlTreeViewControl.Name = "ctlTreeViewControl";
            this.ctlTreeViewControl.SelectNode = null;
            this.ctlTreeViewControl.Size = new System.Drawing.Size(206, 368);
            this.ctlTreeViewControl.TabIndex = 2;
            this.ctlTreeViewControl.TargetMainPanel = this.spcMain.Panel2;
            // 
            // FrmSlideTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 424);
            this.Controls.Add(this.spcMain);
            this.HelpButtonVisible = true;
            this.Name = "FrmSlideTreeView";
            this.Text = "**[1]**";
            this.Controls.SetChildIndex(this.spcMain, 0);
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>スプリットコンテナ</summary>
        private System.Windows.Forms.SplitContainer spcMain;

        /// <summary>TreeViewコントロール</summary>
        private CondTreeView ctlTreeViewControl;

    }
}
