namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar
{
    partial class CtlInterpolationFileOutputPolarCond
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbInterpolation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckDoubleA = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckDoubleR = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlInterpolationFileOutputPolarRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.CtlInterpolationFileOutputPolarRadioButton();
            this.grbInterpolation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInterpolation
            // 
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleA);
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleR);
            this.grbInterpolation.Controls.Add(this.ctlInterpolationFileOutputPolarRadioButton);
            this.grbInterpolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInterpolation.Location = new System.Drawing.Point(0, 0);
            this.grbInterpolation.Name = "grbInterpolation";
            this.grbInterpolation.ResKey = "Res_Interpolation";
            this.grbInterpolation.Size = new System.Drawing.Size(180, 204);
            this.grbInterpolation.TabIndex = 0;
            this.grbInterpolation.TabStop = false;
            this.grbInterpolation.Text = "補間方法";
            // 
            // ctlCheckDoubleA
            // 
            this.ctlCheckDoubleA.CalculatorResKey = "Res_A";
            this.ctlCheckDoubleA.LabelResKey = "Res_A";
            this.ctlCheckDoubleA.LabelText = "**[E_Init]Res_A**";
            this.ctlCheckDoubleA.Location = new System.Drawing.Point(9, 110);
            this.ctlCheckDoubleA.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleA.Name = "ctlCheckDoubleA";
            this.ctlCheckDoubleA.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleA.TabIndex = 1;
            this.ctlCheckDoubleA.TabStop = false;
            this.ctlCheckDoubleA.Visible = false;
            // 
            // ctlCheckDoubleR
            // 
            this.ctlCheckDoubleR.CalculatorResKey = "Res_R";
            this.ctlCheckDoubleR.LabelResKey = "Res_R";
            this.ctlCheckDoubleR.LabelText = "**[E_Init]Res_R**";
            this.ctlCheckDoubleR.Location = new System.Drawing.Point(9, 148);
            this.ctlCheckDoubleR.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleR.Name = "ctlCheckDoubleR";
            this.ctlCheckDoubleR.Size = new System.Drawing.Size(130, 34);
            this.ctlCheckDoubleR.TabIndex = 2;
            this.ctlCheckDoubleR.TabStop = false;
            this.ctlCheckDoubleR.Visible = false;
            // 
            // ctlInterpolationFileOutputPolarRadioButton
            // 
            this.ctlInterpolationFileOutputPolarRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.ctlInterpolationFileOutputPolarRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlInterpolationFileOutputPolarRadioButton.Location = new System.Drawing.Point(3, 15);
            this.ctlInterpolationFileOutputPolarRadioButton.Name = "ctlInterpolationFileOutputPolarRadioButton";
            this.ctlInterpolationFileOutputPolarRadioButton.Size = new System.Drawing.Size(174, 100);
            this.ctlInterpolationFileOutputPolarRadioButton.TabIndex = 0;
            this.ctlInterpolationFileOutputPolarRadioButton.SelectedChanged += new System.EventHandler(this.ctlInterpolationFileOutputPolarRadioButton_SelectedChanged);
            // 
            // CtlInterpolationFileOutputPolarCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbInterpolation);
            this.Name = "CtlInterpolationFileOutputPolarCond";
            this.Size = new System.Drawing.Size(180, 204);
            this.grbInterpolation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbInterpolation;
        private CtlInterpolationFileOutputPolarRadioButton ctlInterpolationFileOutputPolarRadioButton;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleA;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCheckDoubleR;
    }
}
