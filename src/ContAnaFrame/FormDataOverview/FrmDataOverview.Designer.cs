namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview
{
    partial class FrmDataOverview
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDataOverview = new System.Windows.Forms.Panel();
            this.ctlCoordinateview = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview.CtlCoordinateview();
            this.SuspendLayout();
            // 
            // pnlDataOverview
            // 
            this.pnlDataOverview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataOverview.Location = new System.Drawing.Point(0, 0);
            this.pnlDataOverview.Name = "pnlDataOverview";
            this.pnlDataOverview.Size = new System.Drawing.Size(242, 136);
            this.pnlDataOverview.TabIndex = 0;
            this.pnlDataOverview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDataOverview_Paint);
            this.pnlDataOverview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlDataOverview_MouseClick);
            //
            // ctlCoordinateview
            // 
            this.ctlCoordinateview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlCoordinateview.Location = new System.Drawing.Point(0, 136);
            this.ctlCoordinateview.Name = "ctlCoordinateview";
            this.ctlCoordinateview.Size = new System.Drawing.Size(242, 40);
            this.ctlCoordinateview.TabIndex = 1;
            //
            // FrmDataOverview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ClientSize = new System.Drawing.Size(242, 176);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDataOverview);
            this.Controls.Add(this.ctlCoordinateview);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataOverview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmDataOverview";
            this.ResumeLayout(false);

        }

        #endregion

        #region フィールド

        /// <summary>概観パネル</summary>
        private System.Windows.Forms.Panel pnlDataOverview;

        /// <summary>座標閲覧パネル</summary>
        private CtlCoordinateview ctlCoordinateview;

        #endregion
    }
}
