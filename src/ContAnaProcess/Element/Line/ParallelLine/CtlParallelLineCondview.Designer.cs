namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine
{
    partial class CtlParallelLineCondview
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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
            this.ctlXZOffsetValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble2();
            this.cboParallelLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.grbParallelLineCalcType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.grbParallelLineCalcType.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlXZOffsetValue
            // 
            this.ctlXZOffsetValue.CalculatorResKey = "Res_OffSetValue";
            this.ctlXZOffsetValue.Label1ResKey = "Res_XOffsetValue";
            this.ctlXZOffsetValue.Label1Text = "**[E_Init]Res_XOffsetValue**";
            this.ctlXZOffsetValue.Label2ResKey = "Res_ZOffsetValue";
            this.ctlXZOffsetValue.Label2Text = "**[E_Init]Res_ZOffsetValue**";
            this.ctlXZOffsetValue.Location = new System.Drawing.Point(3, 53);
            this.ctlXZOffsetValue.MinimumSize = new System.Drawing.Size(0, 71);
            this.ctlXZOffsetValue.Name = "ctlXZOffsetValue";
            this.ctlXZOffsetValue.Size = new System.Drawing.Size(256, 77);
            this.ctlXZOffsetValue.TabIndex = 0;
            this.ctlXZOffsetValue.OnChangeDoubleText1 += new System.EventHandler(this.OnUpdateCondition);
            this.ctlXZOffsetValue.OnChangeDoubleText2 += new System.EventHandler(this.OnUpdateCondition);
            // 
            // cboParallelLineType
            // 
            this.cboParallelLineType.CanResizeHeight = false;
            this.cboParallelLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParallelLineType.FormattingEnabled = true;
            this.cboParallelLineType.Location = new System.Drawing.Point(6, 18);
            this.cboParallelLineType.Name = "cboParallelLineType";
            this.cboParallelLineType.Size = new System.Drawing.Size(250, 20);
            this.cboParallelLineType.TabIndex = 1;
            this.cboParallelLineType.SelectedIndexChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // grbParallelLineCalcType
            // 
            this.grbParallelLineCalcType.Controls.Add(this.cboParallelLineType);
            this.grbParallelLineCalcType.Location = new System.Drawing.Point(3, 3);
            this.grbParallelLineCalcType.Name = "grbParallelLineCalcType";
            this.grbParallelLineCalcType.ResKey = "Res_ParallelLineCalcType";
            this.grbParallelLineCalcType.Size = new System.Drawing.Size(262, 44);
            this.grbParallelLineCalcType.TabIndex = 2;
            this.grbParallelLineCalcType.TabStop = false;
            this.grbParallelLineCalcType.Text = "mLangGroupBox1";
            // 
            // CtlParallelLineCondview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbParallelLineCalcType);
            this.Controls.Add(this.ctlXZOffsetValue);
            this.Name = "CtlParallelLineCondview";
            this.Size = new System.Drawing.Size(268, 133);
            this.grbParallelLineCalcType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble2 ctlXZOffsetValue;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox cboParallelLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbParallelLineCalcType;
    }
}
