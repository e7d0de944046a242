namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint
{
    partial class CtlRecallElementPoint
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
            this.txtRegistCoordinate = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtCoordinate = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtOffsetValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.cmbRecallElementPointType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.lblCoordinate = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.SuspendLayout();
            // 
            // txtRegistCoordinate
            // 
            this.txtRegistCoordinate.BackColor = System.Drawing.SystemColors.Control;
            this.txtRegistCoordinate.CalculatorResKey = null;
            this.txtRegistCoordinate.CalculatorString = null;
            this.txtRegistCoordinate.Enabled = false;
            this.txtRegistCoordinate.IsNonZero = false;
            this.txtRegistCoordinate.Location = new System.Drawing.Point(288, 19);
            this.txtRegistCoordinate.Name = "txtRegistCoordinate";
            this.txtRegistCoordinate.Size = new System.Drawing.Size(114, 19);
            this.txtRegistCoordinate.TabIndex = 4;
            this.txtRegistCoordinate.Text = "0.000";
            // 
            // txtCoordinate
            // 
            this.txtCoordinate.BackColor = System.Drawing.SystemColors.Control;
            this.txtCoordinate.CalculatorResKey = null;
            this.txtCoordinate.CalculatorString = null;
            this.txtCoordinate.Enabled = false;
            this.txtCoordinate.IsNonZero = false;
            this.txtCoordinate.Location = new System.Drawing.Point(3, 19);
            this.txtCoordinate.Name = "txtCoordinate";
            this.txtCoordinate.Size = new System.Drawing.Size(114, 19);
            this.txtCoordinate.TabIndex = 3;
            this.txtCoordinate.Text = "0.000";
            // 
            // txtOffsetValue
            // 
            this.txtOffsetValue.CalculatorResKey = "Res_OffsetColon";
            this.txtOffsetValue.CalculatorString = null;
            this.txtOffsetValue.IsNonZero = false;
            this.txtOffsetValue.Location = new System.Drawing.Point(123, 44);
            this.txtOffsetValue.Name = "txtOffsetValue";
            this.txtOffsetValue.Size = new System.Drawing.Size(159, 19);
            this.txtOffsetValue.TabIndex = 2;
            this.txtOffsetValue.Text = "0.000";
            this.txtOffsetValue.OnChangeText += new System.EventHandler(this.OnUpdateCondition);
            // 
            // cmbRecallElementPointType
            // 
            this.cmbRecallElementPointType.CanResizeHeight = false;
            this.cmbRecallElementPointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecallElementPointType.FormattingEnabled = true;
            this.cmbRecallElementPointType.Location = new System.Drawing.Point(123, 18);
            this.cmbRecallElementPointType.Name = "cmbRecallElementPointType";
            this.cmbRecallElementPointType.Size = new System.Drawing.Size(159, 20);
            this.cmbRecallElementPointType.TabIndex = 0;
            this.cmbRecallElementPointType.SelectedIndexChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // lblCoordinate
            // 
            this.lblCoordinate.AutoSize = true;
            this.lblCoordinate.Location = new System.Drawing.Point(3, 4);
            this.lblCoordinate.Name = "lblCoordinate";
            this.lblCoordinate.ResKey = "Res_CoordinateValueNoSkip";
            this.lblCoordinate.Size = new System.Drawing.Size(41, 12);
            this.lblCoordinate.TabIndex = 5;
            this.lblCoordinate.Text = "座標値";
            // 
            // CtlRecallElementPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblCoordinate);
            this.Controls.Add(this.txtRegistCoordinate);
            this.Controls.Add(this.txtCoordinate);
            this.Controls.Add(this.txtOffsetValue);
            this.Controls.Add(this.cmbRecallElementPointType);
            this.Name = "CtlRecallElementPoint";
            this.Size = new System.Drawing.Size(412, 72);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox cmbRecallElementPointType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtOffsetValue;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtCoordinate;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtRegistCoordinate;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCoordinate;
    }
}
