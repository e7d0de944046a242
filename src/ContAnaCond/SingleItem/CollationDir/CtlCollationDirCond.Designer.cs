namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir
{
    partial class CtlCollationDirCond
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
            this.grbCollationDir = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckDoubleUpperLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble2();
            this.ctlCheckDoubleEffect = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCollationDirRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir.CtlCollationDirRadioButton();
            this.grbCollationDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCollationDir
            // 
            this.grbCollationDir.Controls.Add(this.ctlCheckDoubleUpperLower);
            this.grbCollationDir.Controls.Add(this.ctlCheckDoubleEffect);
            this.grbCollationDir.Controls.Add(this.ctlCollationDirRadioButton);
            this.grbCollationDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbCollationDir.Location = new System.Drawing.Point( 0, 0);
            this.grbCollationDir.Name = "grbCollationDir";
            this.grbCollationDir.ResKey = "Res_CollationCond";
            this.grbCollationDir.Size = new System.Drawing.Size( 180, 250);
            this.grbCollationDir.TabIndex = 0;
            this.grbCollationDir.TabStop = false;
            this.grbCollationDir.Text = "照合条件";
            // 
            // ctlCheckDoubleUpperLower
            // 
            this.ctlCheckDoubleUpperLower.CalculatorResKey = "Res_UpperLower";
            this.ctlCheckDoubleUpperLower.Label1ResKey = "Res_Upper";
            this.ctlCheckDoubleUpperLower.Label1Text = "上限許容差";
            this.ctlCheckDoubleUpperLower.Label2ResKey = "Res_Lower";
            this.ctlCheckDoubleUpperLower.Label2Text = "下限許容差";
            this.ctlCheckDoubleUpperLower.Location = new System.Drawing.Point( 9, 122);
            this.ctlCheckDoubleUpperLower.MinimumSize = new System.Drawing.Size( 0, 71);
            this.ctlCheckDoubleUpperLower.Name = "ctlCheckDoubleUpperLower";
            this.ctlCheckDoubleUpperLower.Size = new System.Drawing.Size( 130, 76);
            this.ctlCheckDoubleUpperLower.TabIndex = 1;
            this.ctlCheckDoubleUpperLower.TabStop = false;
            // 
            // ctlCheckDoubleEffect
            // 
            this.ctlCheckDoubleEffect.CalculatorResKey = "Res_EffectRange";
            this.ctlCheckDoubleEffect.LabelResKey = "Res_EffectRange";
            this.ctlCheckDoubleEffect.LabelText = "有効判定幅";
            this.ctlCheckDoubleEffect.Location = new System.Drawing.Point( 9, 201);
            this.ctlCheckDoubleEffect.MinimumSize = new System.Drawing.Size( 0, 34);
            this.ctlCheckDoubleEffect.Name = "ctlCheckDoubleEffect";
            this.ctlCheckDoubleEffect.Size = new System.Drawing.Size( 130, 39);
            this.ctlCheckDoubleEffect.TabIndex = 2;
            this.ctlCheckDoubleEffect.TabStop = false;
            // 
            // ctlCollationDirRadioButton
            // 
            this.ctlCollationDirRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlCollationDirRadioButton.Location = new System.Drawing.Point( 3, 15);
            this.ctlCollationDirRadioButton.Name = "ctlCollationDirRadioButton";
            this.ctlCollationDirRadioButton.Size = new System.Drawing.Size( 174, 93);
            this.ctlCollationDirRadioButton.TabIndex = 0;
            // 
            // CtlCollationDirCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbCollationDir);
            this.Name = "CtlCollationDirCond";
            this.Size = new System.Drawing.Size( 180, 250);
            this.grbCollationDir.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbCollationDir;
        private CtlCollationDirRadioButton ctlCollationDirRadioButton;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleEffect;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble2 ctlCheckDoubleUpperLower;
    }
}
