namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit
{
    partial class FrmBestFitCalc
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

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblZLegend = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblAngleLegend = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblXLegend = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.btnStop = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.btnCancel = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.mLangGroupBox2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.pbRotationMove = new System.Windows.Forms.PictureBox();
            this.mLangGroupBox1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.pbParallelMove = new System.Windows.Forms.PictureBox();
            this.mLangGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRotationMove)).BeginInit();
            this.mLangGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbParallelMove)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZLegend
            // 
            this.lblZLegend.AutoSize = true;
            this.lblZLegend.ForeColor = System.Drawing.Color.Blue;
            this.lblZLegend.Location = new System.Drawing.Point(277, 51);
            this.lblZLegend.Name = "lblZLegend";
            this.lblZLegend.ResKey = "Res_ZaxisDir";
            this.lblZLegend.Size = new System.Drawing.Size(71, 12);
            this.lblZLegend.TabIndex = 2;
            this.lblZLegend.Text = "mLangLabel1";
            // 
            // lblAngleLegend
            // 
            this.lblAngleLegend.AutoSize = true;
            this.lblAngleLegend.ForeColor = System.Drawing.Color.Purple;
            this.lblAngleLegend.Location = new System.Drawing.Point(277, 154);
            this.lblAngleLegend.Name = "lblAngleLegend";
            this.lblAngleLegend.ResKey = "Res_AngleDir";
            this.lblAngleLegend.Size = new System.Drawing.Size(71, 12);
            this.lblAngleLegend.TabIndex = 4;
            this.lblAngleLegend.Text = "mLangLabel1";
            // 
            // lblXLegend
            // 
            this.lblXLegend.AutoSize = true;
            this.lblXLegend.ForeColor = System.Drawing.Color.Red;
            this.lblXLegend.Location = new System.Drawing.Point(277, 30);
            this.lblXLegend.Name = "lblXLegend";
            this.lblXLegend.ResKey = "Res_XaxisDir";
            this.lblXLegend.Size = new System.Drawing.Size(71, 12);
            this.lblXLegend.TabIndex = 1;
            this.lblXLegend.Text = "mLangLabel1";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(12, 270);
            this.btnStop.Name = "btnStop";
            this.btnStop.ResKey = "Res_Stop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 6;
            this.btnStop.Text = "mLangButton1";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ResKey = "Res_Cancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "mLangButton1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // mLangGroupBox2
            // 
            this.mLangGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.mLangGroupBox2.Controls.Add(this.pbRotationMove);
            this.mLangGroupBox2.Location = new System.Drawing.Point(12, 136);
            this.mLangGroupBox2.Name = "mLangGroupBox2";
            this.mLangGroupBox2.ResKey = "Res_RotationTransfer";
            this.mLangGroupBox2.Size = new System.Drawing.Size(401, 123);
            this.mLangGroupBox2.TabIndex = 3;
            this.mLangGroupBox2.TabStop = false;
            this.mLangGroupBox2.Text = "mLangGroupBox2";
            // 
            // pbRotationMove
            // 
            this.pbRotationMove.Location = new System.Drawing.Point(6, 18);
            this.pbRotationMove.Name = "pbRotationMove";
            this.pbRotationMove.Size = new System.Drawing.Size(253, 99);
            this.pbRotationMove.TabIndex = 2;
            this.pbRotationMove.TabStop = false;
            // 
            // mLangGroupBox1
            // 
            this.mLangGroupBox1.Controls.Add(this.pbParallelMove);
            this.mLangGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.mLangGroupBox1.Name = "mLangGroupBox1";
            this.mLangGroupBox1.ResKey = "Res_ParallelTransfer";
            this.mLangGroupBox1.Size = new System.Drawing.Size(401, 118);
            this.mLangGroupBox1.TabIndex = 0;
            this.mLangGroupBox1.TabStop = false;
            this.mLangGroupBox1.Text = "mLangGroupBox1";
            // 
            // pbParallelMove
            // 
            this.pbParallelMove.Location = new System.Drawing.Point(6, 18);
            this.pbParallelMove.Name = "pbParallelMove";
            this.pbParallelMove.Size = new System.Drawing.Size(253, 94);
            this.pbParallelMove.TabIndex = 0;
            this.pbParallelMove.TabStop = false;
            // 
            // FrmBestFitCalc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(428, 305);
            this.Controls.Add(this.lblZLegend);
            this.Controls.Add(this.lblAngleLegend);
            this.Controls.Add(this.lblXLegend);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.mLangGroupBox2);
            this.Controls.Add(this.mLangGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBestFitCalc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmBestFitCalc";
            this.Shown += new System.EventHandler(this.FrmBestFitCalc_Shown);
            this.mLangGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRotationMove)).EndInit();
            this.mLangGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbParallelMove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox mLangGroupBox1;
        private System.Windows.Forms.PictureBox pbParallelMove;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox mLangGroupBox2;
        private System.Windows.Forms.PictureBox pbRotationMove;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnCancel;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnStop;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblXLegend;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblZLegend;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblAngleLegend;
    }
}
