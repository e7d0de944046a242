using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
    /// <summary>公差テーブルのウィンドウ表示用の行タイトルコンポーネントクラス</summary>
    partial class CtlRowTitle
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を返します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCollationToleranceLe = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblCollationToleranceGt = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.lblLower, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblUpper, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 79);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(80, 60);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lblLower
            // 
            this.lblLower.AutoSize = true;
            this.lblLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLower.Location = new System.Drawing.Point(4, 30);
            this.lblLower.Name = "lblLower";
            this.lblLower.ResKey = "Res_Lower";
            this.lblLower.Size = new System.Drawing.Size(72, 29);
            this.lblLower.TabIndex = 1;
            this.lblLower.Text = "下限許容差";
            this.lblLower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpper
            // 
            this.lblUpper.AutoSize = true;
            this.lblUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpper.Location = new System.Drawing.Point(4, 1);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.ResKey = "Res_Upper";
            this.lblUpper.Size = new System.Drawing.Size(72, 28);
            this.lblUpper.TabIndex = 0;
            this.lblUpper.Text = "上限許容差";
            this.lblUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblCollationToleranceLe, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCollationToleranceGt, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(80, 80);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblCollationToleranceLe
            // 
            this.lblCollationToleranceLe.AutoSize = true;
            this.lblCollationToleranceLe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCollationToleranceLe.ForeColor = System.Drawing.Color.Green;
            this.lblCollationToleranceLe.Location = new System.Drawing.Point(4, 51);
            this.lblCollationToleranceLe.Name = "lblCollationToleranceLe";
            this.lblCollationToleranceLe.ResKey = "Res_Tolerance_Le";
            this.lblCollationToleranceLe.Size = new System.Drawing.Size(72, 28);
            this.lblCollationToleranceLe.TabIndex = 1;
            this.lblCollationToleranceLe.Text = "以下";
            this.lblCollationToleranceLe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCollationToleranceGt
            // 
            this.lblCollationToleranceGt.AutoSize = true;
            this.lblCollationToleranceGt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCollationToleranceGt.ForeColor = System.Drawing.Color.Green;
            this.lblCollationToleranceGt.Location = new System.Drawing.Point(4, 22);
            this.lblCollationToleranceGt.Name = "lblCollationToleranceGt";
            this.lblCollationToleranceGt.ResKey = "Res_Tolerance_Gt";
            this.lblCollationToleranceGt.Size = new System.Drawing.Size(72, 28);
            this.lblCollationToleranceGt.TabIndex = 0;
            this.lblCollationToleranceGt.Text = "を超え";
            this.lblCollationToleranceGt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlRowTitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtlRowTitle";
            this.Size = new System.Drawing.Size(80, 140);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MLangLabel lblCollationToleranceGt;
        private MLangLabel lblLower;
        private MLangLabel lblUpper;
        private MLangLabel lblCollationToleranceLe;
    }
}
