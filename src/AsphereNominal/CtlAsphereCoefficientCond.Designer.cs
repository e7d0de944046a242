namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal {
	partial class CtlAsphereCoefficientCond {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.grbAsphereCoefficient = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.btnInput = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
			this.lstAsphereCoefficientList = new System.Windows.Forms.ListBox();
			this.txtItemCount = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
			this.lblItemCount = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
			this.grbAsphereCoefficient.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbAsphereCoefficient
			// 
			this.grbAsphereCoefficient.Controls.Add(this.btnInput);
			this.grbAsphereCoefficient.Controls.Add(this.lstAsphereCoefficientList);
			this.grbAsphereCoefficient.Controls.Add(this.txtItemCount);
			this.grbAsphereCoefficient.Controls.Add(this.lblItemCount);
			this.grbAsphereCoefficient.Location = new System.Drawing.Point(0, 0);
			this.grbAsphereCoefficient.Name = "grbAsphereCoefficient";
			this.grbAsphereCoefficient.ResKey = "Res_AsphereCoefficient";
			this.grbAsphereCoefficient.Size = new System.Drawing.Size(180, 250);
			this.grbAsphereCoefficient.TabIndex = 0;
			this.grbAsphereCoefficient.TabStop = false;
			this.grbAsphereCoefficient.Text = "grbAsphereCoefficient";
			// 
			// btnInput
			// 
			this.btnInput.Location = new System.Drawing.Point(99, 221);
			this.btnInput.Name = "btnInput";
			this.btnInput.ResKey = "Res_Input";
			this.btnInput.Size = new System.Drawing.Size(75, 23);
			this.btnInput.TabIndex = 3;
			this.btnInput.Text = "btnInput";
			this.btnInput.UseVisualStyleBackColor = true;
			this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
			// 
			// lstAsphereCoefficientList
			// 
			this.lstAsphereCoefficientList.FormattingEnabled = true;
			this.lstAsphereCoefficientList.HorizontalScrollbar = true;
			this.lstAsphereCoefficientList.ItemHeight = 12;
			this.lstAsphereCoefficientList.Location = new System.Drawing.Point(6, 60);
			this.lstAsphereCoefficientList.Name = "lstAsphereCoefficientList";
			this.lstAsphereCoefficientList.Size = new System.Drawing.Size(168, 148);
			this.lstAsphereCoefficientList.TabIndex = 2;
			this.lstAsphereCoefficientList.TabStop = false;
			// 
			// txtItemCount
			// 
			this.txtItemCount.CalculatorResKey = "Res_NItemCount";
			this.txtItemCount.Location = new System.Drawing.Point(6, 33);
			this.txtItemCount.Name = "txtItemCount";
			this.txtItemCount.Size = new System.Drawing.Size(100, 19);
			this.txtItemCount.TabIndex = 1;
			this.txtItemCount.TabStop = false;
			this.txtItemCount.TextChanged += new System.EventHandler(this.txtItemCount_TextChanged);
			// 
			// lblItemCount
			// 
			this.lblItemCount.Location = new System.Drawing.Point(6, 18);
			this.lblItemCount.Name = "lblItemCount";
			this.lblItemCount.ResKey = "Res_NItemCount";
			this.lblItemCount.Size = new System.Drawing.Size(120, 12);
			this.lblItemCount.TabIndex = 0;
			this.lblItemCount.Text = "lblItemCount";
			// 
			// CtlAsphereCoefficientCond
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grbAsphereCoefficient);
			this.Name = "CtlAsphereCoefficientCond";
			this.Size = new System.Drawing.Size(180, 250);
			this.grbAsphereCoefficient.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbAsphereCoefficient;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblItemCount;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtItemCount;
		private System.Windows.Forms.ListBox lstAsphereCoefficientList;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnInput;
	}
}
