namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    partial class CtlRecallElementPointCondView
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbZCoordinate = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlRecallElementPointZ = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint.CtlRecallElementPoint();
            this.grbXCoordinate = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlRecallElementPointX = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint.CtlRecallElementPoint();
            this.grbZCoordinate.SuspendLayout();
            this.grbXCoordinate.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbZCoordinate
            // 
            this.grbZCoordinate.Controls.Add(this.ctlRecallElementPointZ);
            this.grbZCoordinate.Location = new System.Drawing.Point(3, 102);
            this.grbZCoordinate.Name = "grbZCoordinate";
            this.grbZCoordinate.ResKey = "Res_Zcoordinate";
            this.grbZCoordinate.Size = new System.Drawing.Size(428, 93);
            this.grbZCoordinate.TabIndex = 1;
            this.grbZCoordinate.TabStop = false;
            this.grbZCoordinate.Text = "Z座標";
            // 
            // ctlRecallElementPointZ
            // 
            this.ctlRecallElementPointZ.Location = new System.Drawing.Point(6, 18);
            this.ctlRecallElementPointZ.Name = "ctlRecallElementPointZ";
            this.ctlRecallElementPointZ.Size = new System.Drawing.Size(414, 69);
            this.ctlRecallElementPointZ.TabIndex = 0;
            // 
            // grbXCoordinate
            // 
            this.grbXCoordinate.Controls.Add(this.ctlRecallElementPointX);
            this.grbXCoordinate.Location = new System.Drawing.Point(3, 3);
            this.grbXCoordinate.Name = "grbXCoordinate";
            this.grbXCoordinate.ResKey = "Res_Xcoordinate";
            this.grbXCoordinate.Size = new System.Drawing.Size(428, 93);
            this.grbXCoordinate.TabIndex = 0;
            this.grbXCoordinate.TabStop = false;
            this.grbXCoordinate.Text = "X座標";
            // 
            // ctlRecallElementPointX
            // 
            this.ctlRecallElementPointX.Location = new System.Drawing.Point(6, 18);
            this.ctlRecallElementPointX.Name = "ctlRecallElementPointX";
            this.ctlRecallElementPointX.Size = new System.Drawing.Size(414, 69);
            this.ctlRecallElementPointX.TabIndex = 0;
            // 
            // CtlRecallElementPointCondView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbZCoordinate);
            this.Controls.Add(this.grbXCoordinate);
            this.Name = "CtlRecallElementPointCondView";
            this.Size = new System.Drawing.Size(436, 200);
            this.grbZCoordinate.ResumeLayout(false);
            this.grbXCoordinate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// z座標グループボックス
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbZCoordinate;

        /// <summary>
        /// x座標グループボックス
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbXCoordinate;

        /// <summary>
        /// Z座標コントロール
        /// </summary>
        private Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint.CtlRecallElementPoint ctlRecallElementPointZ;
        
        /// <summary>
        /// X座標コントロール
        /// </summary>
        private Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint.CtlRecallElementPoint ctlRecallElementPointX;
    }
}
