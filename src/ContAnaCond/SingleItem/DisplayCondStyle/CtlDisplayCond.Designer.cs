namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle
{
    partial class CtlDisplayCond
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
            this.tlpDisplayCondSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisplayName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.chkDisplayFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel();
            this.tlpDisplayCondSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDisplayCondSingle
            // 
            this.tlpDisplayCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDisplayCondSingle.ColumnCount = 2;
            this.tlpDisplayCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpDisplayCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpDisplayCondSingle.Controls.Add(this.lblDisplayName, 0, 0);
            this.tlpDisplayCondSingle.Controls.Add(this.chkDisplayFlag, 1, 0);
            this.tlpDisplayCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplayCondSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpDisplayCondSingle.Name = "tlpDisplayCondSingle";
            this.tlpDisplayCondSingle.RowCount = 1;
            this.tlpDisplayCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplayCondSingle.Size = new System.Drawing.Size(210, 26);
            this.tlpDisplayCondSingle.TabIndex = 0;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Location = new System.Drawing.Point(4, 1);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.ResKey = "";
            this.lblDisplayName.Size = new System.Drawing.Size(118, 24);
            this.lblDisplayName.TabIndex = 0;
            this.lblDisplayName.Text = "表示名";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDisplayFlag
            // 
            this.chkDisplayFlag.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDisplayFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDisplayFlag.Location = new System.Drawing.Point(129, 4);
            this.chkDisplayFlag.Name = "chkDisplayFlag";
            this.chkDisplayFlag.Size = new System.Drawing.Size(77, 18);
            this.chkDisplayFlag.TabIndex = 1;
            this.chkDisplayFlag.UseVisualStyleBackColor = true;
            this.chkDisplayFlag.CheckedChanged += new System.EventHandler(this.chkDisplayFlag_CheckedChanged);
            // 
            // CtlDisplayCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpDisplayCondSingle);
            this.Name = "CtlDisplayCond";
            this.Size = new System.Drawing.Size(210, 26);
            this.tlpDisplayCondSingle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDisplayCondSingle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDisplayName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBoolNoLabel chkDisplayFlag;
    }
}
