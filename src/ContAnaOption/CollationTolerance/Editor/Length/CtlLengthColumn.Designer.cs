namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Length
{
    partial class CtlLengthColumn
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

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlNominalLength = new Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.CtlNominalLength();
            this.txtUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.txtLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlNominalLength
            // 
            this.ctlNominalLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlNominalLength.Location = new System.Drawing.Point(0, 0);
            this.ctlNominalLength.Name = "ctlNominalLength";
            this.ctlNominalLength.Size = new System.Drawing.Size(115, 80);
            this.ctlNominalLength.TabIndex = 0;
            // 
            // txtUpper
            // 
            this.txtUpper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpper.Location = new System.Drawing.Point(4, 4);
            this.txtUpper.Name = "txtUpper";
            this.txtUpper.Size = new System.Drawing.Size(107, 22);
            this.txtUpper.TabIndex = 4;
            this.txtUpper.TabStop = false;
            this.txtUpper.Click += new System.EventHandler(this.txtUpper_Click);
            this.txtUpper.OnChangeText += new System.EventHandler(this.OnChangeText);
            // 
            // txtLower
            // 
            this.txtLower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLower.Location = new System.Drawing.Point(4, 33);
            this.txtLower.Name = "txtLower";
            this.txtLower.Size = new System.Drawing.Size(107, 23);
            this.txtLower.TabIndex = 5;
            this.txtLower.TabStop = false;
            this.txtLower.Click += new System.EventHandler(this.txtLower_Click);
            this.txtLower.OnChangeText += new System.EventHandler(this.OnChangeText);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.txtLower, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtUpper, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 79);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(115, 60);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // lblLower
            // 
            this.lblLower.BackColor = System.Drawing.Color.White;
            this.lblLower.Location = new System.Drawing.Point(4, 113);
            this.lblLower.Margin = new System.Windows.Forms.Padding(3);
            this.lblLower.Name = "lblLower";
            this.lblLower.Size = new System.Drawing.Size(107, 22);
            this.lblLower.TabIndex = 8;
            this.lblLower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUpper
            // 
            this.lblUpper.BackColor = System.Drawing.Color.White;
            this.lblUpper.Location = new System.Drawing.Point(4, 84);
            this.lblUpper.Margin = new System.Windows.Forms.Padding(3);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.Size = new System.Drawing.Size(107, 22);
            this.lblUpper.TabIndex = 7;
            this.lblUpper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtlLengthColumn
            // 
            this.Controls.Add(this.lblLower);
            this.Controls.Add(this.lblUpper);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.ctlNominalLength);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtlLengthColumn";
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.CtlNominalLength ctlNominalLength;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase txtUpper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase txtLower;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblLower;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblUpper;
    }
}
