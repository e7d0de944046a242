namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
	partial class CtlNominalLength
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblColumnIndex = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblGt = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.txtLe = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblLe = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblColumnIndex, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblGt, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtLe, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(115, 80);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblColumnIndex
            // 
            this.lblColumnIndex.AutoSize = true;
            this.lblColumnIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColumnIndex.Location = new System.Drawing.Point(4, 1);
            this.lblColumnIndex.Name = "lblColumnIndex";
            this.lblColumnIndex.Size = new System.Drawing.Size(107, 20);
            this.lblColumnIndex.TabIndex = 1;
            this.lblColumnIndex.Text = "1";
            this.lblColumnIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGt
            // 
            this.lblGt.BackColor = System.Drawing.Color.White;
            this.lblGt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGt.ForeColor = System.Drawing.Color.Green;
            this.lblGt.Location = new System.Drawing.Point(4, 25);
            this.lblGt.Margin = new System.Windows.Forms.Padding(3);
            this.lblGt.Name = "lblGt";
            this.lblGt.Size = new System.Drawing.Size(107, 22);
            this.lblGt.TabIndex = 2;
            this.lblGt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLe
            // 
            this.txtLe.CalculatorResKey = "Res_DesignCollation";
            this.txtLe.CalculatorString = null;
            this.txtLe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLe.ForeColor = System.Drawing.Color.Green;
            this.txtLe.Location = new System.Drawing.Point(4, 54);
            this.txtLe.Name = "txtLe";
            this.txtLe.Size = new System.Drawing.Size(107, 22);
            this.txtLe.TabIndex = 3;
            this.txtLe.TabStop = false;
            this.txtLe.TextChanged += new System.EventHandler(this.txtLe_TextChanged);
            // 
            // lblLe
            // 
            this.lblLe.BackColor = System.Drawing.Color.White;
            this.lblLe.ForeColor = System.Drawing.Color.Green;
            this.lblLe.Location = new System.Drawing.Point(4, 54);
            this.lblLe.Margin = new System.Windows.Forms.Padding(3);
            this.lblLe.Name = "lblLe";
            this.lblLe.Size = new System.Drawing.Size(107, 22);
            this.lblLe.TabIndex = 4;
            this.lblLe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtlNominalLength
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLe);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CtlNominalLength";
            this.Size = new System.Drawing.Size(115, 80);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblColumnIndex;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtLe;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblGt;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblLe;
	}
}
