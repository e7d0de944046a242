namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RobustSpline
{
	partial class CtlRobustSplineCond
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
			this.mLangInputBendCoef = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
			this.moInputRobustCoef = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
			this.mLangButtonResetToDefault = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
			this.grbCoefficient = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
			this.grbCoefficient.SuspendLayout();
			this.SuspendLayout();
			// 
			// mLangInputBendCoef
			// 
			this.mLangInputBendCoef.CalculatorResKey = "Res_BandCoef";
			this.mLangInputBendCoef.LabelResKey = "";
			this.mLangInputBendCoef.LabelText = "mLangLabel1";
			this.mLangInputBendCoef.Location = new System.Drawing.Point(9, 18);
			this.mLangInputBendCoef.MinimumSize = new System.Drawing.Size(0, 34);
			this.mLangInputBendCoef.Name = "mLangInputBendCoef";
			this.mLangInputBendCoef.Size = new System.Drawing.Size(132, 34);
			this.mLangInputBendCoef.TabIndex = 0;
			this.mLangInputBendCoef.TextChange += new System.EventHandler<System.EventArgs>(this.OnValueChanged);
			// 
			// moInputRobustCoef
			// 
			this.moInputRobustCoef.CalculatorResKey = "Res_RobustCoed";
			this.moInputRobustCoef.LabelResKey = "";
			this.moInputRobustCoef.LabelText = "mLangLabel1";
			this.moInputRobustCoef.Location = new System.Drawing.Point(9, 58);
			this.moInputRobustCoef.MinimumSize = new System.Drawing.Size(0, 34);
			this.moInputRobustCoef.Name = "moInputRobustCoef";
			this.moInputRobustCoef.Size = new System.Drawing.Size(132, 34);
			this.moInputRobustCoef.TabIndex = 1;
			this.moInputRobustCoef.TextChange += new System.EventHandler<System.EventArgs>(this.OnValueChanged);
			// 
			// mLangButtonResetToDefault
			// 
			this.mLangButtonResetToDefault.Location = new System.Drawing.Point(9, 98);
			this.mLangButtonResetToDefault.Name = "mLangButtonResetToDefault";
			this.mLangButtonResetToDefault.ResKey = "Res_Initialization";
			this.mLangButtonResetToDefault.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.mLangButtonResetToDefault.Size = new System.Drawing.Size(132, 23);
			this.mLangButtonResetToDefault.TabIndex = 2;
			this.mLangButtonResetToDefault.Text = "mLangButton1";
			this.mLangButtonResetToDefault.UseVisualStyleBackColor = true;
			this.mLangButtonResetToDefault.Click += new System.EventHandler(this.mLangButtonResetToDefault_Click);
			// 
			// grbCoefficient
			// 
			this.grbCoefficient.Controls.Add(this.mLangButtonResetToDefault);
			this.grbCoefficient.Controls.Add(this.mLangInputBendCoef);
			this.grbCoefficient.Controls.Add(this.moInputRobustCoef);
			this.grbCoefficient.Location = new System.Drawing.Point(4, 4);
			this.grbCoefficient.Name = "grbCoefficient";
			this.grbCoefficient.ResKey = "Res_Coefficient";
			this.grbCoefficient.Size = new System.Drawing.Size(151, 133);
			this.grbCoefficient.TabIndex = 0;
			this.grbCoefficient.TabStop = false;
			this.grbCoefficient.Text = "mLangGroupBox1";
			// 
			// CtlRobustSplineCond
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grbCoefficient);
			this.Name = "CtlRobustSplineCond";
			this.Size = new System.Drawing.Size(159, 142);
			this.grbCoefficient.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private SysCond.MultiLanguage.Component.MLangInputDoubleLabel mLangInputBendCoef;
		private SysCond.MultiLanguage.Component.MLangInputDoubleLabel moInputRobustCoef;
		private SysCond.MultiLanguage.Component.MLangButton mLangButtonResetToDefault;
		private SysCond.MultiLanguage.Component.MLangGroupBox grbCoefficient;
	}
}
