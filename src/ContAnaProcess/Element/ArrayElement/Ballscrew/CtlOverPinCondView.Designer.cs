using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew {
	partial class CtlOverPinCondView {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region プロパティフォームデザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
            this.chkInclinationExists = new MLangInputBool();
            this.ctlBSCircleRadiusCondview = new CtlBSCircleRadiusCondview();
            this.SuspendLayout();
            // 
            // chkInclinationExists
            // 
            this.chkInclinationExists.AutoSize = true;
            this.chkInclinationExists.Location = new System.Drawing.Point(3, 3);
            this.chkInclinationExists.Name = "chkInclinationExists";
            this.chkInclinationExists.ResKey = "Res_InclinationExists";
            this.chkInclinationExists.Size = new System.Drawing.Size(63, 16);
            this.chkInclinationExists.TabIndex = 0;
            this.chkInclinationExists.Text = "傾きあり";
            this.chkInclinationExists.UseVisualStyleBackColor = true;
            this.chkInclinationExists.CheckStateChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // ctlBSCircleRadiusCondview
            // 
            this.ctlBSCircleRadiusCondview.Location = new System.Drawing.Point(3, 25);
            this.ctlBSCircleRadiusCondview.Name = "ctlBSCircleRadiusCondview";
            this.ctlBSCircleRadiusCondview.Size = new System.Drawing.Size(135, 44);
            this.ctlBSCircleRadiusCondview.TabIndex = 1;
            this.ctlBSCircleRadiusCondview.UpdateConditionEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlOverPinCondView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlBSCircleRadiusCondview);
            this.Controls.Add(this.chkInclinationExists);
            this.Name = "CtlOverPinCondView";
            this.Size = new System.Drawing.Size(140, 72);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkInclinationExists;
        private CtlBSCircleRadiusCondview ctlBSCircleRadiusCondview;

    }
}
