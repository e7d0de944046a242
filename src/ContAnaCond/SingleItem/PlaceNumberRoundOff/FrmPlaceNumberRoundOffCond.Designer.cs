namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PlaceNumberRoundOff
{
    partial class FrmPlaceNumberRoundOffCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbPlaceNumberRoundOff = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlValueAngle = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlValueOperation = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlValueDeviation = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlValueDimension = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlValueZ = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.ctlValueX = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel();
            this.grbPlaceNumberRoundOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPlaceNumberRoundOff
            // 
            this.grbPlaceNumberRoundOff.Controls.Add( this.ctlValueAngle );
            this.grbPlaceNumberRoundOff.Controls.Add( this.ctlValueOperation );
            this.grbPlaceNumberRoundOff.Controls.Add( this.ctlValueDeviation );
            this.grbPlaceNumberRoundOff.Controls.Add( this.ctlValueDimension );
            this.grbPlaceNumberRoundOff.Controls.Add( this.ctlValueZ );
            this.grbPlaceNumberRoundOff.Controls.Add( this.ctlValueX );
            this.grbPlaceNumberRoundOff.Location = new System.Drawing.Point( 12, 12 );
            this.grbPlaceNumberRoundOff.Name = "grbPlaceNumberRoundOff";
            this.grbPlaceNumberRoundOff.ResKey = "Res_PlaceNumberRoundOff";
            this.grbPlaceNumberRoundOff.Size = new System.Drawing.Size( 279, 323 );
            this.grbPlaceNumberRoundOff.TabIndex = 0;
            this.grbPlaceNumberRoundOff.TabStop = false;
            this.grbPlaceNumberRoundOff.Text = "設計値を四捨五入する桁数";
            // 
            // ctlValueAngle
            // 
            this.ctlValueAngle.AutoSize = true;
            this.ctlValueAngle.LabelResKey = "Res_Angle";
            this.ctlValueAngle.LabelText = "角度";
            this.ctlValueAngle.Location = new System.Drawing.Point( 29, 225 );
            this.ctlValueAngle.Name = "ctlValueAngle";
            this.ctlValueAngle.Size = new System.Drawing.Size( 132, 32 );
            this.ctlValueAngle.TabIndex = 4;
            // 
            // ctlValueOperation
            // 
            this.ctlValueOperation.AutoSize = true;
            this.ctlValueOperation.LabelResKey = "Res_ContAnaOthersUnit";
            this.ctlValueOperation.LabelText = "演算/率";
            this.ctlValueOperation.Location = new System.Drawing.Point( 29, 272 );
            this.ctlValueOperation.Name = "ctlValueOperation";
            this.ctlValueOperation.Size = new System.Drawing.Size( 132, 32 );
            this.ctlValueOperation.TabIndex = 5;
            // 
            // ctlValueDeviation
            // 
            this.ctlValueDeviation.AutoSize = true;
            this.ctlValueDeviation.LabelResKey = "Res_Deviation";
            this.ctlValueDeviation.LabelText = "偏差";
            this.ctlValueDeviation.Location = new System.Drawing.Point( 29, 178 );
            this.ctlValueDeviation.Name = "ctlValueDeviation";
            this.ctlValueDeviation.Size = new System.Drawing.Size( 132, 32 );
            this.ctlValueDeviation.TabIndex = 3;
            // 
            // ctlValueDimension
            // 
            this.ctlValueDimension.AutoSize = true;
            this.ctlValueDimension.LabelResKey = "Res_Dimension";
            this.ctlValueDimension.LabelText = "寸法";
            this.ctlValueDimension.Location = new System.Drawing.Point( 29, 128 );
            this.ctlValueDimension.Name = "ctlValueDimension";
            this.ctlValueDimension.Size = new System.Drawing.Size( 132, 32 );
            this.ctlValueDimension.TabIndex = 2;
            // 
            // ctlValueZ
            // 
            this.ctlValueZ.AutoSize = true;
            this.ctlValueZ.LabelResKey = "Res_ShaftZ";
            this.ctlValueZ.LabelText = "Z軸";
            this.ctlValueZ.Location = new System.Drawing.Point( 29, 78 );
            this.ctlValueZ.Name = "ctlValueZ";
            this.ctlValueZ.Size = new System.Drawing.Size( 132, 32 );
            this.ctlValueZ.TabIndex = 1;
            // 
            // ctlValueX
            // 
            this.ctlValueX.AutoSize = true;
            this.ctlValueX.LabelResKey = "Res_ShaftX";
            this.ctlValueX.LabelText = "X軸";
            this.ctlValueX.Location = new System.Drawing.Point( 29, 28 );
            this.ctlValueX.Name = "ctlValueX";
            this.ctlValueX.Size = new System.Drawing.Size( 132, 32 );
            this.ctlValueX.TabIndex = 0;
            // 
            // FrmPlaceNumberRoundOffCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 303, 397 );
            this.Controls.Add( this.grbPlaceNumberRoundOff );
            this.HelpButtonVisible = true;
            this.Name = "FrmPlaceNumberRoundOffCond";
            this.ResKey = "Res_InitializeNominal";
            this.Text = "設計値初期化";
            this.Controls.SetChildIndex( this.grbPlaceNumberRoundOff, 0 );
            this.grbPlaceNumberRoundOff.ResumeLayout( false );
            this.grbPlaceNumberRoundOff.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbPlaceNumberRoundOff;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlValueX;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlValueAngle;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlValueOperation;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlValueDimension;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlValueZ;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem.MLangEnumComboBoxLabel ctlValueDeviation;
    }
}
