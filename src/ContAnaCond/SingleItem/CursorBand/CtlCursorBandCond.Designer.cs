namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand
{
    partial class CtlCursorBandCond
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
            this.grpCursorBand = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckDoubleHorizontalCursor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckDoubleVerticalCursor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.grpCursorBand.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCursorBand
            // 
            this.grpCursorBand.Controls.Add(this.ctlCheckDoubleHorizontalCursor);
            this.grpCursorBand.Controls.Add(this.ctlCheckDoubleVerticalCursor);
            this.grpCursorBand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCursorBand.Location = new System.Drawing.Point(0, 0);
            this.grpCursorBand.Name = "grpCursorBand";
            this.grpCursorBand.ResKey = "Res_CursorBandCond";
            this.grpCursorBand.Size = new System.Drawing.Size(148, 105);
            this.grpCursorBand.TabIndex = 0;
            this.grpCursorBand.TabStop = false;
            this.grpCursorBand.Text = "カーソルバンド設定";
            // 
            // ctlCheckDoubleHorizontalCursor
            // 
            this.ctlCheckDoubleHorizontalCursor.CalculatorResKey = "Res_HorizontalCursor";
            this.ctlCheckDoubleHorizontalCursor.LabelResKey = "Res_HorizontalCursor";
            this.ctlCheckDoubleHorizontalCursor.LabelText = "水平カーソル";
            this.ctlCheckDoubleHorizontalCursor.Location = new System.Drawing.Point(6, 58);
            this.ctlCheckDoubleHorizontalCursor.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleHorizontalCursor.Name = "ctlCheckDoubleHorizontalCursor";
            this.ctlCheckDoubleHorizontalCursor.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleHorizontalCursor.TabIndex = 1;
            this.ctlCheckDoubleHorizontalCursor.TabStop = false;
            this.ctlCheckDoubleHorizontalCursor.TextChange += new System.EventHandler<System.EventArgs>(this.OnTextChange);
            // 
            // ctlCheckDoubleVerticalCursor
            // 
            this.ctlCheckDoubleVerticalCursor.CalculatorResKey = "Res_VerticalCursor";
            this.ctlCheckDoubleVerticalCursor.LabelResKey = "Res_VerticalCursor";
            this.ctlCheckDoubleVerticalCursor.LabelText = "垂直カーソル";
            this.ctlCheckDoubleVerticalCursor.Location = new System.Drawing.Point(6, 18);
            this.ctlCheckDoubleVerticalCursor.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleVerticalCursor.Name = "ctlCheckDoubleVerticalCursor";
            this.ctlCheckDoubleVerticalCursor.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleVerticalCursor.TabIndex = 0;
            this.ctlCheckDoubleVerticalCursor.TabStop = false;
            this.ctlCheckDoubleVerticalCursor.TextChange += new System.EventHandler<System.EventArgs>(this.OnTextChange);
            // 
            // CtlCursorBandCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpCursorBand);
            this.Name = "CtlCursorBandCond";
            this.Size = new System.Drawing.Size(148, 105);
            this.grpCursorBand.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpCursorBand;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleVerticalCursor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleHorizontalCursor;
    }
}
