namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitch
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

    /// <summary>
    /// カットレベルピッチ条件画面コントロールクラス
    /// </summary>
    partial class CtlCutLevelPitchCond
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCheckDoubleCutLevel = new MLangInputDoubleLabel();
            this.ctlCheckDoublePitch = new MLangInputDoubleLabel();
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
            this.ctlCheckDoubleCutLevel.TextChange += new System.EventHandler<System.EventArgs>(this.OnTextChange);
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
            this.ctlCheckDoublePitch.TextChange += new System.EventHandler<System.EventArgs>(this.OnTextChange);
            // 
            // CtlCutLevelPitchCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCheckDoublePitch);
            this.Controls.Add(this.ctlCheckDoubleCutLevel);
            this.Name = "CtlCutLevelPitchCond";
            this.Size = new System.Drawing.Size(143, 92);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// カットレベル
        /// </summary>
        private MLangInputDoubleLabel ctlCheckDoubleCutLevel;

        /// <summary>
        /// ピッチ
        /// </summary>
        private MLangInputDoubleLabel ctlCheckDoublePitch;
    }
}
