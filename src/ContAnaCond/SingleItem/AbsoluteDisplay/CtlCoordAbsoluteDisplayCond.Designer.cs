using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay
{
    partial class CtlCoordAbsoluteDisplayCond : System.Windows.Forms.UserControl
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
            this.grbParameterAbsoluteDisplay = new MLangGroupBox();
            this.chkDoParameterCoordAbsoluteDisplay = new MLangInputBool();
            this.grbParameterAbsoluteDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbParameterAbsoluteDisplay
            // 
            this.grbParameterAbsoluteDisplay.Controls.Add(this.chkDoParameterCoordAbsoluteDisplay);
            this.grbParameterAbsoluteDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbParameterAbsoluteDisplay.Location = new System.Drawing.Point(0, 0);
            this.grbParameterAbsoluteDisplay.Name = "grbParameterAbsoluteDisplay";
            this.grbParameterAbsoluteDisplay.ResKey = "Res_ParameterAbsoluteDisplay";
            this.grbParameterAbsoluteDisplay.Size = new System.Drawing.Size(491, 44);
            this.grbParameterAbsoluteDisplay.TabIndex = 0;
            this.grbParameterAbsoluteDisplay.TabStop = false;
            this.grbParameterAbsoluteDisplay.Text = "パラメータ絶対値表示";
            // 
            // chkDoParameterCoordAbsoluteDisplay
            // 
            this.chkDoParameterCoordAbsoluteDisplay.AutoSize = true;
            this.chkDoParameterCoordAbsoluteDisplay.Location = new System.Drawing.Point(6, 18);
            this.chkDoParameterCoordAbsoluteDisplay.Name = "chkDoParameterCoordAbsoluteDisplay";
            this.chkDoParameterCoordAbsoluteDisplay.ResKey = "Res_DoParameterCoordAbsoluteDisplay";
            this.chkDoParameterCoordAbsoluteDisplay.Size = new System.Drawing.Size(214, 16);
            this.chkDoParameterCoordAbsoluteDisplay.TabIndex = 0;
            this.chkDoParameterCoordAbsoluteDisplay.Text = "座標差、極座標差を絶対値で表示する";
            this.chkDoParameterCoordAbsoluteDisplay.UseVisualStyleBackColor = true;
            // 
            // CtlCoordAbsoluteDisplayCond
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbParameterAbsoluteDisplay);
            this.Name = "CtlCoordAbsoluteDisplayCond";
            this.Size = new System.Drawing.Size(491, 44);
            this.grbParameterAbsoluteDisplay.ResumeLayout(false);
            this.grbParameterAbsoluteDisplay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MLangGroupBox grbParameterAbsoluteDisplay;
        private MLangInputBool chkDoParameterCoordAbsoluteDisplay;

    }
}
