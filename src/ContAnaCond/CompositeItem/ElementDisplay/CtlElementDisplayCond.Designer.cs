namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay
{
    partial class CtlElementDisplayCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlElementLabelName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputStringLabel();
            this.grpQDasTypeOutputSetting = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.btnQDasTypeOutputSetting = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.ctlErrorBandCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand.CtlErrorBandCond();
            this.ctlDisplayCondArray = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.CtlDisplayCondArray();
            this.grpQDasTypeOutputSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlElementLabelName
            // 
            this.ctlElementLabelName.LabelResKey = "Res_ElementLabel";
            this.ctlElementLabelName.LabelText = "要素ラベル";
            this.ctlElementLabelName.Location = new System.Drawing.Point(3, 4);
            this.ctlElementLabelName.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlElementLabelName.Name = "ctlElementLabelName";
            this.ctlElementLabelName.Size = new System.Drawing.Size(341, 37);
            this.ctlElementLabelName.TabIndex = 0;
            this.ctlElementLabelName.VerticalEnabled = false;
            // 
            // grpQDasTypeOutputSetting
            // 
            this.grpQDasTypeOutputSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpQDasTypeOutputSetting.Controls.Add(this.btnQDasTypeOutputSetting);
            this.grpQDasTypeOutputSetting.Location = new System.Drawing.Point(3, 264);
            this.grpQDasTypeOutputSetting.Name = "grpQDasTypeOutputSetting";
            this.grpQDasTypeOutputSetting.ResKey = "Res_QDasType_OutputSetting";
            this.grpQDasTypeOutputSetting.Size = new System.Drawing.Size(190, 46);
            this.grpQDasTypeOutputSetting.TabIndex = 9;
            this.grpQDasTypeOutputSetting.TabStop = false;
            this.grpQDasTypeOutputSetting.Text = "mQDasType_OutputSetting";
            this.grpQDasTypeOutputSetting.Visible = false;
            // 
            // btnQDasTypeOutputSetting
            // 
            this.btnQDasTypeOutputSetting.AutoSize = true;
            this.btnQDasTypeOutputSetting.Location = new System.Drawing.Point(9, 16);
            this.btnQDasTypeOutputSetting.Name = "btnQDasTypeOutputSetting";
            this.btnQDasTypeOutputSetting.ResKey = "Res_QDasType_OutputSetting";
            this.btnQDasTypeOutputSetting.Size = new System.Drawing.Size(172, 22);
            this.btnQDasTypeOutputSetting.TabIndex = 6;
            this.btnQDasTypeOutputSetting.Text = "btnQDasTypeOutputSetting";
            this.btnQDasTypeOutputSetting.UseVisualStyleBackColor = true;
            this.btnQDasTypeOutputSetting.Click += new System.EventHandler(this.btnQDasTypeOutputSetting_Click);
            // 
            // ctlErrorBandCond
            // 
            this.ctlErrorBandCond.Location = new System.Drawing.Point(344, 4);
            this.ctlErrorBandCond.Name = "ctlErrorBandCond";
            this.ctlErrorBandCond.Size = new System.Drawing.Size(426, 274);
            this.ctlErrorBandCond.TabIndex = 2;
            this.ctlErrorBandCond.TabStop = false;
            // 
            // ctlDisplayCondArray
            // 
            this.ctlDisplayCondArray.Location = new System.Drawing.Point(3, 44);
            this.ctlDisplayCondArray.Name = "ctlDisplayCondArray";
            this.ctlDisplayCondArray.Size = new System.Drawing.Size(324, 158);
            this.ctlDisplayCondArray.TabIndex = 1;
            // 
            // CtlElementDisplayCond
            // 
            this.Controls.Add(this.grpQDasTypeOutputSetting);
            this.Controls.Add(this.ctlErrorBandCond);
            this.Controls.Add(this.ctlElementLabelName);
            this.Controls.Add(this.ctlDisplayCondArray);
            this.Name = "CtlElementDisplayCond";
            this.Size = new System.Drawing.Size(788, 313);
            this.grpQDasTypeOutputSetting.ResumeLayout(false);
            this.grpQDasTypeOutputSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray.CtlDisplayCondArray ctlDisplayCondArray;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputStringLabel ctlElementLabelName;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand.CtlErrorBandCond ctlErrorBandCond;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpQDasTypeOutputSetting;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton btnQDasTypeOutputSetting;
    }
}
