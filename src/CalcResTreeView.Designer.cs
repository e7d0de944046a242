namespace Brasanor.Selrazo.Tims.ContAna
{
    namespace ContAnaResultPanel
    {
        partial class CalcResTreeView
        {
            #region Component Designer generated code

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
                if(disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary> 
            /// デザイナー サポートに必要なメソッドです。
            /// このメソッドの内容を
            /// コード エディターで変更しないでください。
            /// </summary>
            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // CalcResTreeView
                // 
                this.ShowNodeToolTips = true;
                this.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler( this.CalcResTreeView_AfterCollapse );
                this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.CalcResTreeView_AfterSelect );
                this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.CalcResTreeView_MouseDown );
                this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler( this.CalcResTreeView_AfterExpand );
                this.ResumeLayout( false );

            }

            #endregion
        }
    }
}
