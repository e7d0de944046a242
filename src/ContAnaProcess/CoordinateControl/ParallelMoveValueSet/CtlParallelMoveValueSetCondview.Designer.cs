namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet
{
    partial class CtlParallelMoveValueSetCondview
    {
        private System.ComponentModel.IContainer components = null;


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
            this.ctlXMoveValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlZMoveValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlXMoveValue
            // 
            this.ctlXMoveValue.CalculatorResKey = "Res_XMoveValue";
            this.ctlXMoveValue.LabelResKey = "Res_XMoveValue";
            this.ctlXMoveValue.LabelText = "**[1]Res_XMoveValue**";
            this.ctlXMoveValue.Location = new System.Drawing.Point(4, 4);
            this.ctlXMoveValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlXMoveValue.Name = "ctlXMoveValue";
            this.ctlXMoveValue.Size = new System.Drawing.Size(148, 34);
            this.ctlXMoveValue.TabIndex = 0;
            this.ctlXMoveValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlZMoveValue
            // 
            this.ctlZMoveValue.CalculatorResKey = "Res_ZMoveValue";
            this.ctlZMoveValue.LabelResKey = "Res_ZMoveValue";
            this.ctlZMoveValue.LabelText = "**[1]Res_ZMoveValue**";
            this.ctlZMoveValue.Location = new System.Drawing.Point(4, 45);
            this.ctlZMoveValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlZMoveValue.Name = "ctlZMoveValue";
            this.ctlZMoveValue.Size = new System.Drawing.Size(148, 34);
            this.ctlZMoveValue.TabIndex = 1;
            this.ctlZMoveValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlParallelMoveValueSetCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlZMoveValue);
            this.Controls.Add(this.ctlXMoveValue);
            this.Name = "CtlParallelMoveValueSetCondview";
            this.Size = new System.Drawing.Size(155, 92);
            this.ResumeLayout(false);

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlXMoveValue;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlZMoveValue;



    }
}
