namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator
{
    partial class CtlContAnaCalculatorRegionControl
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
            this.mLNlblMaxValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.mLNlblMinValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.mLlblMax = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.mLlblMin = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.mLNlblColon1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.mLNlnlColon2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLNlblMaxValue
            // 
            this.mLNlblMaxValue.Location = new System.Drawing.Point(63, 0);
            this.mLNlblMaxValue.Name = "mLNlblMaxValue";
            this.mLNlblMaxValue.Size = new System.Drawing.Size(120, 12);
            this.mLNlblMaxValue.TabIndex = 4;
            this.mLNlblMaxValue.Text = "123456789012345";
            this.mLNlblMaxValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mLNlblMinValue
            // 
            this.mLNlblMinValue.Location = new System.Drawing.Point(63, 15);
            this.mLNlblMinValue.Name = "mLNlblMinValue";
            this.mLNlblMinValue.Size = new System.Drawing.Size(120, 12);
            this.mLNlblMinValue.TabIndex = 5;
            this.mLNlblMinValue.Text = "mLangNormalLabel2";
            this.mLNlblMinValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mLlblMax
            // 
            this.mLlblMax.AutoSize = true;
            this.mLlblMax.Location = new System.Drawing.Point(3, 0);
            this.mLlblMax.Name = "mLlblMax";
            this.mLlblMax.ResKey = "Res_CalculatorMax";
            this.mLlblMax.Size = new System.Drawing.Size(41, 12);
            this.mLlblMax.TabIndex = 0;
            this.mLlblMax.Text = "最大値";
            // 
            // mLlblMin
            // 
            this.mLlblMin.AutoSize = true;
            this.mLlblMin.Location = new System.Drawing.Point(3, 15);
            this.mLlblMin.Name = "mLlblMin";
            this.mLlblMin.ResKey = "Res_CalculatorMin";
            this.mLlblMin.Size = new System.Drawing.Size(41, 12);
            this.mLlblMin.TabIndex = 1;
            this.mLlblMin.Text = "最小値";
            // 
            // mLNlblColon1
            // 
            this.mLNlblColon1.AutoSize = true;
            this.mLNlblColon1.Location = new System.Drawing.Point(50, 0);
            this.mLNlblColon1.Name = "mLNlblColon1";
            this.mLNlblColon1.Size = new System.Drawing.Size(7, 12);
            this.mLNlblColon1.TabIndex = 2;
            this.mLNlblColon1.Text = ":";
            // 
            // mLNlnlColon2
            // 
            this.mLNlnlColon2.AutoSize = true;
            this.mLNlnlColon2.Location = new System.Drawing.Point(50, 15);
            this.mLNlnlColon2.Name = "mLNlnlColon2";
            this.mLNlnlColon2.Size = new System.Drawing.Size(7, 12);
            this.mLNlnlColon2.TabIndex = 3;
            this.mLNlnlColon2.Text = ":";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanel1.Controls.Add(this.mLNlnlColon2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLNlblMinValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLNlblColon1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.mLNlblMaxValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.mLlblMin, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mLlblMax, 0, 0);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(212, 31);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // CtlContAnaCalculatorRegionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CtlContAnaCalculatorRegionControl";
            this.Size = new System.Drawing.Size(212, 31);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel mLNlblMaxValue;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel mLNlblMinValue;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel mLlblMax;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel mLlblMin;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel mLNlblColon1;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel mLNlnlColon2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
