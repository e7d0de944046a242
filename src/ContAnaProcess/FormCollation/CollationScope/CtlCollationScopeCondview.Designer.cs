namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationScope
{
    partial class CtlCollationScopeCondview
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCollationScopeCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロールの条件設定更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateCondition(object sender, System.EventArgs e)
        {
            OnUpdateCondition();
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
			this.ctlFormDataNumber = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond();
			this.SuspendLayout();
			// 
			// ctlFormDataNumber
			// 
			this.ctlFormDataNumber.LabelResKey = "Res_CollationTargetForm";
			this.ctlFormDataNumber.Location = new System.Drawing.Point(10, 3);
			this.ctlFormDataNumber.Name = "ctlFormDataNumber";
			this.ctlFormDataNumber.Size = new System.Drawing.Size(140, 38);
			this.ctlFormDataNumber.TabIndex = 0;
			this.ctlFormDataNumber.ChangeSelectedIndexEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
			// 
			// CtlFormCompositionCondview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctlFormDataNumber);
			this.Name = "CtlFormCompositionCondview";
			this.Size = new System.Drawing.Size(160, 48);
			this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond ctlFormDataNumber;
    }
}
