namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    partial class CtlRotationXZValueSetCondView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlXValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlZValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlXValue
            // 
            this.ctlXValue.CalculatorResKey = "Res_XAxisDirOffset";
            this.ctlXValue.LabelResKey = "Res_XAxisDirOffset";
            this.ctlXValue.LabelText = "**[1]Res_XAxisDirOffset**";
            this.ctlXValue.Location = new System.Drawing.Point(4, 4);
            this.ctlXValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlXValue.Name = "ctlXValue";
            this.ctlXValue.Size = new System.Drawing.Size(150, 34);
            this.ctlXValue.TabIndex = 0;
            this.ctlXValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlZValue
            // 
            this.ctlZValue.CalculatorResKey = "Res_ZAxisDirOffset";
            this.ctlZValue.LabelResKey = "Res_ZAxisDirOffset";
            this.ctlZValue.LabelText = "**[1]Res_ZAxisDirOffset**";
            this.ctlZValue.Location = new System.Drawing.Point(3, 44);
            this.ctlZValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlZValue.Name = "ctlZValue";
            this.ctlZValue.Size = new System.Drawing.Size(150, 34);
            this.ctlZValue.TabIndex = 1;
            this.ctlZValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlRotationXZValueSetCondView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlZValue);
            this.Controls.Add(this.ctlXValue);
            this.Name = "CtlRotationXZValueSetCondView";
            this.Size = new System.Drawing.Size(157, 99);
            this.ResumeLayout(false);

        }

        #endregion

        private SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlXValue;
        private SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlZValue;
    }
}
