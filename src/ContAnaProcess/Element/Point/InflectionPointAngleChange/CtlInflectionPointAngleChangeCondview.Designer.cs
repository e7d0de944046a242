namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngleChange
{
    partial class CtlInflectionPointAngleChangeCondview
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を指定。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナとして生成

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlPitchValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlAngleChangeValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlPitchValue
            // 
            this.ctlPitchValue.CalculatorResKey = "Res_InflectionPointInterval";
            this.ctlPitchValue.LabelResKey = "Res_InflectionPointInterval";
            this.ctlPitchValue.LabelText = "**[1]Res_InflectionPointInterval**";
            this.ctlPitchValue.Location = new System.Drawing.Point(4, 4);
            this.ctlPitchValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPitchValue.Name = "ctlPitchValue";
            this.ctlPitchValue.Size = new System.Drawing.Size(159, 34);
            this.ctlPitchValue.TabIndex = 0;
            this.ctlPitchValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlAngleChangeValue
            // 
            this.ctlAngleChangeValue.CalculatorResKey = "Res_AngleChangeValue";
            this.ctlAngleChangeValue.LabelResKey = "Res_AngleChangeValue";
            this.ctlAngleChangeValue.LabelText = "**[1]Res_AngleChangeValue**";
            this.ctlAngleChangeValue.Location = new System.Drawing.Point(4, 45);
            this.ctlAngleChangeValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleChangeValue.Name = "ctlAngleChangeValue";
            this.ctlAngleChangeValue.Size = new System.Drawing.Size(159, 34);
            this.ctlAngleChangeValue.TabIndex = 1;
            this.ctlAngleChangeValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlInflectionPointAngleChangeCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAngleChangeValue);
            this.Controls.Add(this.ctlPitchValue);
            this.Name = "CtlInflectionPointAngleChangeCondview";
            this.Size = new System.Drawing.Size(166, 86);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// ピッチによる大きさ用　コントロール
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPitchValue;

        /// <summary>
        /// 角度変化による大きさ用　コントロール
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleChangeValue;


    }
}
