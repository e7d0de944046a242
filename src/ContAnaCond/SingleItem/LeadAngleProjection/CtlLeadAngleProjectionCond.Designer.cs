using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection
{
    partial class CtlLeadAngleProjectionCond
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.ctlInputDoubleDiameter = new MLangInputDoubleLabel();
            this.ctlInputDoubleLead = new MLangInputDoubleLabel();
            this.ctlInputDoubleLeadAngle = new MLangInputDoubleLabel();
            this.ctlInputDoubleLeadLength = new MLangInputDoubleLabel();
            this.chkFitLeadLength = new MLangInputBool();
            this.lblProjectionType = new MLangLabel();
            this.cboProjectionType = new MLangEnumComboBox();
            this.SuspendLayout();
            // 
            // ctlInputDoubleDiameter
            // 
            this.ctlInputDoubleDiameter.CalculatorResKey = "";
            this.ctlInputDoubleDiameter.LabelResKey = "";
            this.ctlInputDoubleDiameter.LabelText = "**[E_Init]**";
            this.ctlInputDoubleDiameter.Location = new System.Drawing.Point(233, 192);
            this.ctlInputDoubleDiameter.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleDiameter.Name = "ctlInputDoubleDiameter";
            this.ctlInputDoubleDiameter.Size = new System.Drawing.Size(146, 34);
            this.ctlInputDoubleDiameter.TabIndex = 6;
            this.ctlInputDoubleDiameter.TabStop = false;
            this.ctlInputDoubleDiameter.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlInputDoubleLead
            // 
            this.ctlInputDoubleLead.CalculatorResKey = "Res_AxisDirPitch";
            this.ctlInputDoubleLead.LabelResKey = "Res_AxisDirPitch";
            this.ctlInputDoubleLead.LabelText = "軸方向ピッチ";
            this.ctlInputDoubleLead.Location = new System.Drawing.Point(233, 142);
            this.ctlInputDoubleLead.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleLead.Name = "ctlInputDoubleLead";
            this.ctlInputDoubleLead.Size = new System.Drawing.Size(146, 34);
            this.ctlInputDoubleLead.TabIndex = 5;
            this.ctlInputDoubleLead.TabStop = false;
            this.ctlInputDoubleLead.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlInputDoubleLeadAngle
            // 
            this.ctlInputDoubleLeadAngle.CalculatorResKey = "Res_LeadAngle";
            this.ctlInputDoubleLeadAngle.LabelResKey = "Res_LeadAngle";
            this.ctlInputDoubleLeadAngle.LabelText = "リード角";
            this.ctlInputDoubleLeadAngle.Location = new System.Drawing.Point(233, 15);
            this.ctlInputDoubleLeadAngle.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleLeadAngle.Name = "ctlInputDoubleLeadAngle";
            this.ctlInputDoubleLeadAngle.Size = new System.Drawing.Size(146, 34);
            this.ctlInputDoubleLeadAngle.TabIndex = 2;
            this.ctlInputDoubleLeadAngle.TabStop = false;
            this.ctlInputDoubleLeadAngle.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlInputDoubleLeadLength
            // 
            this.ctlInputDoubleLeadLength.CalculatorResKey = "Res_LeadLength";
            this.ctlInputDoubleLeadLength.LabelResKey = "Res_LeadLength";
            this.ctlInputDoubleLeadLength.LabelText = "リード長さ";
            this.ctlInputDoubleLeadLength.Location = new System.Drawing.Point(233, 65);
            this.ctlInputDoubleLeadLength.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlInputDoubleLeadLength.Name = "ctlInputDoubleLeadLength";
            this.ctlInputDoubleLeadLength.Size = new System.Drawing.Size(146, 34);
            this.ctlInputDoubleLeadLength.TabIndex = 3;
            this.ctlInputDoubleLeadLength.TabStop = false;
            this.ctlInputDoubleLeadLength.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // chkFitLeadLength
            // 
            this.chkFitLeadLength.AutoSize = true;
            this.chkFitLeadLength.Location = new System.Drawing.Point(233, 115);
            this.chkFitLeadLength.Name = "chkFitLeadLength";
            this.chkFitLeadLength.ResKey = "Res_FitLeadLength";
            this.chkFitLeadLength.Size = new System.Drawing.Size(120, 16);
            this.chkFitLeadLength.TabIndex = 4;
            this.chkFitLeadLength.Text = "リード長さに合わせる";
            this.chkFitLeadLength.UseVisualStyleBackColor = true;
            this.chkFitLeadLength.CheckedChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // lblProjectionType
            // 
            this.lblProjectionType.AutoSize = true;
            this.lblProjectionType.Location = new System.Drawing.Point(9, 14);
            this.lblProjectionType.Name = "lblProjectionType";
            this.lblProjectionType.ResKey = "Res_CalcType";
            this.lblProjectionType.Size = new System.Drawing.Size(53, 12);
            this.lblProjectionType.TabIndex = 7;
            this.lblProjectionType.Text = "計算方法";
            // 
            // cboProjectionType
            // 
            this.cboProjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjectionType.FormattingEnabled = true;
            this.cboProjectionType.Location = new System.Drawing.Point(11, 29);
            this.cboProjectionType.Name = "cboProjectionType";
            this.cboProjectionType.Size = new System.Drawing.Size(179, 20);
            this.cboProjectionType.TabIndex = 1;
            this.cboProjectionType.SelectedIndexChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // CtlLeadAngleProjectionCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cboProjectionType);
            this.Controls.Add(this.lblProjectionType);
            this.Controls.Add(this.chkFitLeadLength);
            this.Controls.Add(this.ctlInputDoubleLeadLength);
            this.Controls.Add(this.ctlInputDoubleDiameter);
            this.Controls.Add(this.ctlInputDoubleLead);
            this.Controls.Add(this.ctlInputDoubleLeadAngle);
            this.Name = "CtlLeadAngleProjectionCond";
            this.Size = new System.Drawing.Size(408, 246);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MLangInputDoubleLabel ctlInputDoubleDiameter;
        private MLangInputDoubleLabel ctlInputDoubleLead;
        private MLangInputDoubleLabel ctlInputDoubleLeadAngle;
        private MLangInputDoubleLabel ctlInputDoubleLeadLength;
        private MLangInputBool chkFitLeadLength;
        private MLangLabel lblProjectionType;
        private MLangEnumComboBox cboProjectionType;
    }
}
