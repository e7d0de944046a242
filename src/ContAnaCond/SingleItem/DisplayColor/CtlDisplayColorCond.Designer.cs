namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayColor
{
    partial class CtlDisplayColorCond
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
            this.grbCursorOriginPoint = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.lblCursorOriginPointColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.ctlCursorOriginPointColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.ctlDisplay = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grbCursorOriginPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCursorOriginPoint
            // 
            this.grbCursorOriginPoint.Controls.Add(this.ctlDisplay);
            this.grbCursorOriginPoint.Controls.Add(this.lblCursorOriginPointColor);
            this.grbCursorOriginPoint.Controls.Add(this.ctlCursorOriginPointColor);
            this.grbCursorOriginPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbCursorOriginPoint.Location = new System.Drawing.Point(0, 0);
            this.grbCursorOriginPoint.Name = "grbCursorOriginPoint";
            this.grbCursorOriginPoint.ResKey = "Res_CursorOriginPoint";
            this.grbCursorOriginPoint.Size = new System.Drawing.Size(244, 71);
            this.grbCursorOriginPoint.TabIndex = 0;
            this.grbCursorOriginPoint.TabStop = false;
            this.grbCursorOriginPoint.Text = "カーソル原点";
            // 
            // lblCursorOriginPointColor
            // 
            this.lblCursorOriginPointColor.AutoSize = true;
            this.lblCursorOriginPointColor.Location = new System.Drawing.Point(42, 49);
            this.lblCursorOriginPointColor.Name = "lblCursorOriginPointColor";
            this.lblCursorOriginPointColor.ResKey = "Res_CursorOriginPointColor";
            this.lblCursorOriginPointColor.Size = new System.Drawing.Size(79, 12);
            this.lblCursorOriginPointColor.TabIndex = 2;
            this.lblCursorOriginPointColor.Text = "カーソル原点色";
            // 
            // ctlCursorOriginPointColor
            // 
            this.ctlCursorOriginPointColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlCursorOriginPointColor.Location = new System.Drawing.Point(6, 46);
            this.ctlCursorOriginPointColor.Name = "ctlCursorOriginPointColor";
            this.ctlCursorOriginPointColor.Size = new System.Drawing.Size(30, 19);
            this.ctlCursorOriginPointColor.TabIndex = 3;
            this.ctlCursorOriginPointColor.TabStop = false;
            this.ctlCursorOriginPointColor.UseVisualStyleBackColor = false;
            // 
            // ctlDisplay
            // 
            this.ctlDisplay.AutoSize = true;
            this.ctlDisplay.Location = new System.Drawing.Point(6, 24);
            this.ctlDisplay.Name = "ctlDisplay";
            this.ctlDisplay.ResKey = "Res_CursorOriginPointDisplay";
            this.ctlDisplay.Size = new System.Drawing.Size(138, 16);
            this.ctlDisplay.TabIndex = 4;
            this.ctlDisplay.Text = "カーソル原点を表示する";
            this.ctlDisplay.UseVisualStyleBackColor = true;
            // 
            // CtlDisplayColorCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbCursorOriginPoint);
            this.Name = "CtlDisplayColorCond";
            this.Size = new System.Drawing.Size(244, 71);
            this.grbCursorOriginPoint.ResumeLayout(false);
            this.grbCursorOriginPoint.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbCursorOriginPoint;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCursorOriginPointColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor ctlCursorOriginPointColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool ctlDisplay;
    }
}
