namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitchPolar
{
    partial class CtlCutLevelPitchPolarCond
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
            this.ctlCheckDoubleCutLevel = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckDoublePitch = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlCheckDoubleCutLevel
            // 
            this.ctlCheckDoubleCutLevel.CalculatorResKey = "Res_CutLevel";
            this.ctlCheckDoubleCutLevel.LabelResKey = "Res_CutLevel";
            this.ctlCheckDoubleCutLevel.LabelText = "カットレベル";
            this.ctlCheckDoubleCutLevel.Location = new System.Drawing.Point(3, 3);
            this.ctlCheckDoubleCutLevel.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleCutLevel.Name = "ctlCheckDoubleCutLevel";
            this.ctlCheckDoubleCutLevel.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleCutLevel.TabIndex = 0;
            this.ctlCheckDoubleCutLevel.TabStop = false;
            // 
            // ctlCheckDoublePitch
            // 
            this.ctlCheckDoublePitch.CalculatorResKey = "Res_Pitch";
            this.ctlCheckDoublePitch.LabelResKey = "Res_Pitch";
            this.ctlCheckDoublePitch.LabelText = "ピッチ";
            this.ctlCheckDoublePitch.Location = new System.Drawing.Point(3, 43);
            this.ctlCheckDoublePitch.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoublePitch.Name = "ctlCheckDoublePitch";
            this.ctlCheckDoublePitch.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoublePitch.TabIndex = 1;
            this.ctlCheckDoublePitch.TabStop = false;
            // 
            // CtlCutLevelPitchPolarCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCheckDoublePitch);
            this.Controls.Add(this.ctlCheckDoubleCutLevel);
            this.Name = "CtlCutLevelPitchPolarCond";
            this.Size = new System.Drawing.Size(139, 84);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleCutLevel;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoublePitch;
    }
}
