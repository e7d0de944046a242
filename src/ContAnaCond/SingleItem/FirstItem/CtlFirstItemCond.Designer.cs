namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FirstItem
{
    partial class CtlFirstItemCond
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbFirstItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlRRadius = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialMLangInputStringLabelUnit();
            this.ctlKCircularConeConst = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput.CtlExponentialMLangInputStringLabel();
            this.chkEffective = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.grbFirstItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFirstItem
            // 
            this.grbFirstItem.Controls.Add(this.ctlRRadius);
            this.grbFirstItem.Controls.Add(this.ctlKCircularConeConst);
            this.grbFirstItem.Controls.Add(this.chkEffective);
            this.grbFirstItem.Location = new System.Drawing.Point(0, 0);
            this.grbFirstItem.Name = "grbFirstItem";
            this.grbFirstItem.ResKey = "Res_FirstItem";
            this.grbFirstItem.Size = new System.Drawing.Size(190, 128);
            this.grbFirstItem.TabIndex = 0;
            this.grbFirstItem.TabStop = false;
            this.grbFirstItem.Text = "grbFirstItem";
            // 
            // ctlRRadius
            // 
            this.ctlRRadius.LabelResKey = "Res_RRadius";
            this.ctlRRadius.LabelText = "**[E_Init]Res_RRadius**";
            this.ctlRRadius.Location = new System.Drawing.Point(6, 82);
            this.ctlRRadius.Name = "ctlRRadius";
            this.ctlRRadius.Size = new System.Drawing.Size(180, 38);
            this.ctlRRadius.TabIndex = 3;
            // 
            // ctlKCircularConeConst
            // 
            this.ctlKCircularConeConst.LabelResKey = "Res_KCircularConeConst";
            this.ctlKCircularConeConst.LabelText = "**[E_Init]Res_KCircularConeConst**";
            this.ctlKCircularConeConst.Location = new System.Drawing.Point(6, 38);
            this.ctlKCircularConeConst.Name = "ctlKCircularConeConst";
            this.ctlKCircularConeConst.Size = new System.Drawing.Size(140, 38);
            this.ctlKCircularConeConst.TabIndex = 2;
            // 
            // chkEffective
            // 
            this.chkEffective.Location = new System.Drawing.Point(6, 16);
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.ResKey = "Res_Effective";
            this.chkEffective.Size = new System.Drawing.Size(130, 16);
            this.chkEffective.TabIndex = 1;
            this.chkEffective.Text = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            this.chkEffective.CheckedChanged += new System.EventHandler(this.chkEffective_CheckedChanged);
            // 
            // CtlFirstItemCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbFirstItem);
            this.Name = "CtlFirstItemCond";
            this.Size = new System.Drawing.Size(190, 128);
            this.grbFirstItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbFirstItem;
        private ExponentialInput.CtlExponentialMLangInputStringLabelUnit ctlRRadius;
        private ExponentialInput.CtlExponentialMLangInputStringLabel ctlKCircularConeConst;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox chkEffective;
    }
}
