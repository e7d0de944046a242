namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator
{
    partial class ContAnaFormCalculator2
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.mLBtnOK = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.mLBtnCancel = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.calculatorButtonControl1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator.CalculatorButtonControl();
            this.calculatorNumberTextControl = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.mLBtnXZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.mLBtnAR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.calculatorNumberTextControlLabel2 = new CtlContAnaCalculatorNumberTextControlLabel();
            this.calculatorRegionControl1 = new CtlContAnaCalculatorRegionControl();
            this.calculatorNumberTextControlLabel1 = new CtlContAnaCalculatorNumberTextControlLabel();
            this.SuspendLayout();
            // 
            // mLBtnOK
            // 
            this.mLBtnOK.Location = new System.Drawing.Point(29, 341);
            this.mLBtnOK.Name = "mLBtnOK";
            this.mLBtnOK.ResKey = "Res_OK";
            this.mLBtnOK.Size = new System.Drawing.Size(75, 23);
            this.mLBtnOK.TabIndex = 6;
            this.mLBtnOK.Text = "設定";
            this.mLBtnOK.UseVisualStyleBackColor = true;
            this.mLBtnOK.Click += new System.EventHandler(this.mLBtnOK_Click);
            // 
            // mLBtnCancel
            // 
            this.mLBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mLBtnCancel.Location = new System.Drawing.Point(130, 341);
            this.mLBtnCancel.Name = "mLBtnCancel";
            this.mLBtnCancel.ResKey = "Res_Cancel";
            this.mLBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mLBtnCancel.TabIndex = 7;
            this.mLBtnCancel.Text = "キャンセル";
            this.mLBtnCancel.UseVisualStyleBackColor = true;
            this.mLBtnCancel.Click += new System.EventHandler(this.mLBtnCancel_Click);
            // 
            // calculatorButtonControl1
            // 
            this.calculatorButtonControl1.Location = new System.Drawing.Point(12, 151);
            this.calculatorButtonControl1.Name = "calculatorButtonControl1";
            this.calculatorButtonControl1.Size = new System.Drawing.Size(214, 184);
            this.calculatorButtonControl1.TabIndex = 0;
            this.calculatorButtonControl1.TabStop = false;
            this.calculatorButtonControl1.TargetTextBox = null;
            // 
            // calculatorNumberTextControl
            // 
            this.calculatorNumberTextControl.Location = new System.Drawing.Point(11, 2);
            this.calculatorNumberTextControl.Name = "calculatorNumberTextControl";
            this.calculatorNumberTextControl.Size = new System.Drawing.Size(212, 19);
            this.calculatorNumberTextControl.TabIndex = 1;
            this.calculatorNumberTextControl.TabStop = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(11, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(212, 19);
            this.textBox2.TabIndex = 2;
            // 
            // mLBtnXZ
            // 
            this.mLBtnXZ.Location = new System.Drawing.Point(29, 132);
            this.mLBtnXZ.Name = "mLBtnXZ";
            this.mLBtnXZ.ResKey = "Res_XZInput";
            this.mLBtnXZ.Size = new System.Drawing.Size(73, 23);
            this.mLBtnXZ.TabIndex = 4;
            this.mLBtnXZ.Text = "XZ入力";
            this.mLBtnXZ.UseVisualStyleBackColor = true;
            this.mLBtnXZ.Click += new System.EventHandler(this.mLBtnXZ_Click);
            // 
            // mLBtnAR
            // 
            this.mLBtnAR.Location = new System.Drawing.Point(130, 132);
            this.mLBtnAR.Name = "mLBtnAR";
            this.mLBtnAR.ResKey = "Res_ARInput";
            this.mLBtnAR.Size = new System.Drawing.Size(75, 23);
            this.mLBtnAR.TabIndex = 5;
            this.mLBtnAR.Text = "AR入力";
            this.mLBtnAR.UseVisualStyleBackColor = true;
            this.mLBtnAR.Click += new System.EventHandler(this.mLBtnAR_Click);
            // 
            // calculatorNumberTextControlLabel2
            // 
            this.calculatorNumberTextControlLabel2.Location = new System.Drawing.Point(11, 44);
            this.calculatorNumberTextControlLabel2.Name = "calculatorNumberTextControlLabel2";
            this.calculatorNumberTextControlLabel2.Size = new System.Drawing.Size(212, 42);
            this.calculatorNumberTextControlLabel2.TabIndex = 2;
            this.calculatorNumberTextControlLabel2.TargetCalcButtonControl = this.calculatorButtonControl1;
            this.calculatorNumberTextControlLabel2.TargetRegionControl = this.calculatorRegionControl1;
            // 
            // calculatorRegionControl1
            // 
            this.calculatorRegionControl1.Location = new System.Drawing.Point(11, 95);
            this.calculatorRegionControl1.Name = "calculatorRegionControl1";
            this.calculatorRegionControl1.Size = new System.Drawing.Size(212, 31);
            this.calculatorRegionControl1.TabIndex = 3;
            this.calculatorRegionControl1.TabStop = false;
            // 
            // calculatorNumberTextControlLabel1
            // 
            this.calculatorNumberTextControlLabel1.Location = new System.Drawing.Point(11, 2);
            this.calculatorNumberTextControlLabel1.Name = "calculatorNumberTextControlLabel1";
            this.calculatorNumberTextControlLabel1.Size = new System.Drawing.Size(212, 42);
            this.calculatorNumberTextControlLabel1.TabIndex = 1;
            this.calculatorNumberTextControlLabel1.TargetCalcButtonControl = this.calculatorButtonControl1;
            this.calculatorNumberTextControlLabel1.TargetRegionControl = this.calculatorRegionControl1;
            // 
            // ContAnaFormCalculator2
            // 
            this.AcceptButton = this.mLBtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(235, 371);
            this.ControlBox = false;
            this.Controls.Add(this.mLBtnAR);
            this.Controls.Add(this.mLBtnXZ);
            this.Controls.Add(this.calculatorNumberTextControlLabel2);
            this.Controls.Add(this.calculatorNumberTextControlLabel1);
            this.Controls.Add(this.calculatorRegionControl1);
            this.Controls.Add(this.mLBtnCancel);
            this.Controls.Add(this.mLBtnOK);
            this.Controls.Add(this.calculatorButtonControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContAnaFormCalculator2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ContAnaFormCalculator2";
            this.Activated += new System.EventHandler(this.ContAnaFormCalculator2_Activated);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator.CalculatorButtonControl calculatorButtonControl1;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton mLBtnOK;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton mLBtnCancel;
        private System.Windows.Forms.TextBox calculatorNumberTextControl;
        private System.Windows.Forms.TextBox textBox2;
        private CtlContAnaCalculatorRegionControl calculatorRegionControl1;
        private CtlContAnaCalculatorNumberTextControlLabel calculatorNumberTextControlLabel1;
        private CtlContAnaCalculatorNumberTextControlLabel calculatorNumberTextControlLabel2;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton mLBtnXZ;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton mLBtnAR;
    }
}
