namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse
{
    /// <summary>
    /// 方向反転条件コントロールクラス
    /// </summary>
    partial class CtlDirectionReverseCond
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
            this.ctlElementDirectionIverseCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse.CtlElementDirectionInverseCond();
            this.SuspendLayout();
            // 
            // ctlElementDirectionIverseCond
            // 
            this.ctlElementDirectionIverseCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlElementDirectionIverseCond.Location = new System.Drawing.Point(0, 0);
            this.ctlElementDirectionIverseCond.Name = "ctlElementDirectionIverseCond";
            this.ctlElementDirectionIverseCond.Size = new System.Drawing.Size(153, 79);
            this.ctlElementDirectionIverseCond.TabIndex = 0;
            // 
            // CtlDirectionReverseCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.ctlElementDirectionIverseCond);
            this.Name = "CtlDirectionReverseCond";
            this.Size = new System.Drawing.Size(153, 79);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 要素方向逆条件コントロール
        /// </summary>
        private CtlElementDirectionInverseCond ctlElementDirectionIverseCond;
    }
}
