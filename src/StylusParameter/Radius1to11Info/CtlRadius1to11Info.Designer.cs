using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.Radius1to11Info
{
    partial class CtlRadius1to11Info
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grdStylusRadiusValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.picStylusRadiusR = new System.Windows.Forms.PictureBox();
            this.btnOneJoin = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.lblStylusRadiusR11 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR11 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR10 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR10 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR9 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR9 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR8 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR8 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR7 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR7 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR6 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR6 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR5 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR5 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR4 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR4 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblStylusRadiusR1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtStylusRadiusR1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.grdStylusRadiusValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStylusRadiusR)).BeginInit();
            this.SuspendLayout();
            // 
            // grdStylusRadiusValue
            // 
            this.grdStylusRadiusValue.Controls.Add(this.picStylusRadiusR);
            this.grdStylusRadiusValue.Controls.Add(this.btnOneJoin);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR11);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR11);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR10);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR10);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR9);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR9);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR8);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR8);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR7);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR7);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR6);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR6);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR5);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR5);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR4);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR4);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR3);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR3);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR2);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR2);
            this.grdStylusRadiusValue.Controls.Add(this.lblStylusRadiusR1);
            this.grdStylusRadiusValue.Controls.Add(this.txtStylusRadiusR1);
            this.grdStylusRadiusValue.Location = new System.Drawing.Point(3, 3);
            this.grdStylusRadiusValue.Name = "grdStylusRadiusValue";
            this.grdStylusRadiusValue.ResKey = "Res_StylusRadiusValue";
            this.grdStylusRadiusValue.Size = new System.Drawing.Size(544, 194);
            this.grdStylusRadiusValue.TabIndex = 6;
            this.grdStylusRadiusValue.TabStop = false;
            this.grdStylusRadiusValue.Text = "触針先端半径値";
            // 
            // picStylusRadiusR
            // 
            this.picStylusRadiusR.Image = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.StylusRadiusR_Lower;
            this.picStylusRadiusR.Location = new System.Drawing.Point(6, 18);
            this.picStylusRadiusR.Name = "picStylusRadiusR";
            this.picStylusRadiusR.Size = new System.Drawing.Size(104, 104);
            this.picStylusRadiusR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStylusRadiusR.TabIndex = 6;
            this.picStylusRadiusR.TabStop = false;
            // 
            // btnOneJoin
            // 
            this.btnOneJoin.Location = new System.Drawing.Point(379, 155);
            this.btnOneJoin.Name = "btnOneJoin";
            this.btnOneJoin.ResKey = "Res_OneJoin";
            this.btnOneJoin.Size = new System.Drawing.Size(137, 23);
            this.btnOneJoin.TabIndex = 0;
            this.btnOneJoin.Text = "R1値に合わせる";
            this.btnOneJoin.UseVisualStyleBackColor = true;
            this.btnOneJoin.Click += new System.EventHandler(this.btnOneJoin_Click);
            // 
            // lblStylusRadiusR11
            // 
            this.lblStylusRadiusR11.AutoSize = true;
            this.lblStylusRadiusR11.Location = new System.Drawing.Point(367, 127);
            this.lblStylusRadiusR11.Name = "lblStylusRadiusR11";
            this.lblStylusRadiusR11.ResKey = "Res_R11(50)";
            this.lblStylusRadiusR11.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR11.TabIndex = 23;
            this.lblStylusRadiusR11.Text = "R11(50˚)";
            // 
            // txtStylusRadiusR11
            // 
            this.txtStylusRadiusR11.CalculatorResKey = "Res_StylusRadiusR11";
            this.txtStylusRadiusR11.CalculatorString = null;
            this.txtStylusRadiusR11.Location = new System.Drawing.Point(425, 125);
            this.txtStylusRadiusR11.Name = "txtStylusRadiusR11";
            this.txtStylusRadiusR11.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR11.TabIndex = 22;
            this.txtStylusRadiusR11.TabStop = false;
            // 
            // lblStylusRadiusR10
            // 
            this.lblStylusRadiusR10.AutoSize = true;
            this.lblStylusRadiusR10.Location = new System.Drawing.Point(367, 102);
            this.lblStylusRadiusR10.Name = "lblStylusRadiusR10";
            this.lblStylusRadiusR10.ResKey = "Res_R10(40)";
            this.lblStylusRadiusR10.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR10.TabIndex = 21;
            this.lblStylusRadiusR10.Text = "R10(40˚)";
            // 
            // txtStylusRadiusR10
            // 
            this.txtStylusRadiusR10.CalculatorResKey = "Res_StylusRadiusR10";
            this.txtStylusRadiusR10.CalculatorString = null;
            this.txtStylusRadiusR10.Location = new System.Drawing.Point(425, 99);
            this.txtStylusRadiusR10.Name = "txtStylusRadiusR10";
            this.txtStylusRadiusR10.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR10.TabIndex = 20;
            this.txtStylusRadiusR10.TabStop = false;
            // 
            // lblStylusRadiusR9
            // 
            this.lblStylusRadiusR9.AutoSize = true;
            this.lblStylusRadiusR9.Location = new System.Drawing.Point(367, 77);
            this.lblStylusRadiusR9.Name = "lblStylusRadiusR9";
            this.lblStylusRadiusR9.ResKey = "Res_R9(30)";
            this.lblStylusRadiusR9.Size = new System.Drawing.Size(42, 12);
            this.lblStylusRadiusR9.TabIndex = 19;
            this.lblStylusRadiusR9.Text = "R9(30˚)";
            // 
            // txtStylusRadiusR9
            // 
            this.txtStylusRadiusR9.CalculatorResKey = "Res_StylusRadiusR9";
            this.txtStylusRadiusR9.CalculatorString = null;
            this.txtStylusRadiusR9.Location = new System.Drawing.Point(425, 73);
            this.txtStylusRadiusR9.Name = "txtStylusRadiusR9";
            this.txtStylusRadiusR9.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR9.TabIndex = 18;
            this.txtStylusRadiusR9.TabStop = false;
            // 
            // lblStylusRadiusR8
            // 
            this.lblStylusRadiusR8.AutoSize = true;
            this.lblStylusRadiusR8.Location = new System.Drawing.Point(367, 52);
            this.lblStylusRadiusR8.Name = "lblStylusRadiusR8";
            this.lblStylusRadiusR8.ResKey = "Res_R8(20)";
            this.lblStylusRadiusR8.Size = new System.Drawing.Size(42, 12);
            this.lblStylusRadiusR8.TabIndex = 17;
            this.lblStylusRadiusR8.Text = "R8(20˚)";
            // 
            // txtStylusRadiusR8
            // 
            this.txtStylusRadiusR8.CalculatorResKey = "Res_StylusRadiusR8";
            this.txtStylusRadiusR8.CalculatorString = null;
            this.txtStylusRadiusR8.Location = new System.Drawing.Point(425, 47);
            this.txtStylusRadiusR8.Name = "txtStylusRadiusR8";
            this.txtStylusRadiusR8.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR8.TabIndex = 16;
            this.txtStylusRadiusR8.TabStop = false;
            // 
            // lblStylusRadiusR7
            // 
            this.lblStylusRadiusR7.AutoSize = true;
            this.lblStylusRadiusR7.Location = new System.Drawing.Point(367, 27);
            this.lblStylusRadiusR7.Name = "lblStylusRadiusR7";
            this.lblStylusRadiusR7.ResKey = "Res_R7(10)";
            this.lblStylusRadiusR7.Size = new System.Drawing.Size(42, 12);
            this.lblStylusRadiusR7.TabIndex = 15;
            this.lblStylusRadiusR7.Text = "R7(10˚)";
            // 
            // txtStylusRadiusR7
            // 
            this.txtStylusRadiusR7.CalculatorResKey = "Res_StylusRadiusR7";
            this.txtStylusRadiusR7.CalculatorString = null;
            this.txtStylusRadiusR7.Location = new System.Drawing.Point(425, 22);
            this.txtStylusRadiusR7.Name = "txtStylusRadiusR7";
            this.txtStylusRadiusR7.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR7.TabIndex = 14;
            this.txtStylusRadiusR7.TabStop = false;
            this.txtStylusRadiusR7.Text = "9.9999mm";
            // 
            // lblStylusRadiusR6
            // 
            this.lblStylusRadiusR6.AutoSize = true;
            this.lblStylusRadiusR6.Location = new System.Drawing.Point(155, 152);
            this.lblStylusRadiusR6.Name = "lblStylusRadiusR6";
            this.lblStylusRadiusR6.ResKey = "Res_R6(0)";
            this.lblStylusRadiusR6.Size = new System.Drawing.Size(36, 12);
            this.lblStylusRadiusR6.TabIndex = 13;
            this.lblStylusRadiusR6.Text = "R6(0˚)";
            // 
            // txtStylusRadiusR6
            // 
            this.txtStylusRadiusR6.CalculatorResKey = "Res_StylusRadiusR6";
            this.txtStylusRadiusR6.CalculatorString = null;
            this.txtStylusRadiusR6.Location = new System.Drawing.Point(225, 151);
            this.txtStylusRadiusR6.Name = "txtStylusRadiusR6";
            this.txtStylusRadiusR6.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR6.TabIndex = 12;
            this.txtStylusRadiusR6.TabStop = false;
            // 
            // lblStylusRadiusR5
            // 
            this.lblStylusRadiusR5.AutoSize = true;
            this.lblStylusRadiusR5.Location = new System.Drawing.Point(155, 127);
            this.lblStylusRadiusR5.Name = "lblStylusRadiusR5";
            this.lblStylusRadiusR5.ResKey = "Res_R5(-10)";
            this.lblStylusRadiusR5.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR5.TabIndex = 11;
            this.lblStylusRadiusR5.Text = "R5(-10˚)";
            // 
            // txtStylusRadiusR5
            // 
            this.txtStylusRadiusR5.CalculatorResKey = "Res_StylusRadiusR5";
            this.txtStylusRadiusR5.CalculatorString = null;
            this.txtStylusRadiusR5.Location = new System.Drawing.Point(225, 125);
            this.txtStylusRadiusR5.Name = "txtStylusRadiusR5";
            this.txtStylusRadiusR5.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR5.TabIndex = 10;
            this.txtStylusRadiusR5.TabStop = false;
            // 
            // lblStylusRadiusR4
            // 
            this.lblStylusRadiusR4.AutoSize = true;
            this.lblStylusRadiusR4.Location = new System.Drawing.Point(155, 102);
            this.lblStylusRadiusR4.Name = "lblStylusRadiusR4";
            this.lblStylusRadiusR4.ResKey = "Res_R4(-20)";
            this.lblStylusRadiusR4.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR4.TabIndex = 9;
            this.lblStylusRadiusR4.Text = "R4(-20˚)";
            // 
            // txtStylusRadiusR4
            // 
            this.txtStylusRadiusR4.CalculatorResKey = "Res_StylusRadiusR4";
            this.txtStylusRadiusR4.CalculatorString = null;
            this.txtStylusRadiusR4.Location = new System.Drawing.Point(225, 99);
            this.txtStylusRadiusR4.Name = "txtStylusRadiusR4";
            this.txtStylusRadiusR4.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR4.TabIndex = 8;
            this.txtStylusRadiusR4.TabStop = false;
            // 
            // lblStylusRadiusR3
            // 
            this.lblStylusRadiusR3.AutoSize = true;
            this.lblStylusRadiusR3.Location = new System.Drawing.Point(155, 77);
            this.lblStylusRadiusR3.Name = "lblStylusRadiusR3";
            this.lblStylusRadiusR3.ResKey = "Res_R3(-30)";
            this.lblStylusRadiusR3.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR3.TabIndex = 7;
            this.lblStylusRadiusR3.Text = "R3(-30˚)";
            // 
            // txtStylusRadiusR3
            // 
            this.txtStylusRadiusR3.CalculatorResKey = "Res_StylusRadiusR3";
            this.txtStylusRadiusR3.CalculatorString = null;
            this.txtStylusRadiusR3.Location = new System.Drawing.Point(225, 73);
            this.txtStylusRadiusR3.Name = "txtStylusRadiusR3";
            this.txtStylusRadiusR3.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR3.TabIndex = 6;
            this.txtStylusRadiusR3.TabStop = false;
            // 
            // lblStylusRadiusR2
            // 
            this.lblStylusRadiusR2.AutoSize = true;
            this.lblStylusRadiusR2.Location = new System.Drawing.Point(155, 52);
            this.lblStylusRadiusR2.Name = "lblStylusRadiusR2";
            this.lblStylusRadiusR2.ResKey = "Res_R2(-40)";
            this.lblStylusRadiusR2.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR2.TabIndex = 5;
            this.lblStylusRadiusR2.Text = "R2(-40˚)";
            // 
            // txtStylusRadiusR2
            // 
            this.txtStylusRadiusR2.CalculatorResKey = "Res_StylusRadiusR2";
            this.txtStylusRadiusR2.CalculatorString = null;
            this.txtStylusRadiusR2.Location = new System.Drawing.Point(225, 47);
            this.txtStylusRadiusR2.Name = "txtStylusRadiusR2";
            this.txtStylusRadiusR2.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR2.TabIndex = 4;
            this.txtStylusRadiusR2.TabStop = false;
            // 
            // lblStylusRadiusR1
            // 
            this.lblStylusRadiusR1.AutoSize = true;
            this.lblStylusRadiusR1.Location = new System.Drawing.Point(155, 27);
            this.lblStylusRadiusR1.Name = "lblStylusRadiusR1";
            this.lblStylusRadiusR1.ResKey = "Res_R1(-50)";
            this.lblStylusRadiusR1.Size = new System.Drawing.Size(48, 12);
            this.lblStylusRadiusR1.TabIndex = 3;
            this.lblStylusRadiusR1.Text = "R1(-50˚)";
            // 
            // txtStylusRadiusR1
            // 
            this.txtStylusRadiusR1.CalculatorResKey = "Res_StylusRadiusR1";
            this.txtStylusRadiusR1.CalculatorString = null;
            this.txtStylusRadiusR1.Location = new System.Drawing.Point(225, 22);
            this.txtStylusRadiusR1.Name = "txtStylusRadiusR1";
            this.txtStylusRadiusR1.Size = new System.Drawing.Size(94, 19);
            this.txtStylusRadiusR1.TabIndex = 2;
            this.txtStylusRadiusR1.TabStop = false;
            // 
            // CtlRadius1to11Info
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdStylusRadiusValue);
            this.Name = "CtlRadius1to11Info";
            this.Size = new System.Drawing.Size(550, 200);
            this.grdStylusRadiusValue.ResumeLayout(false);
            this.grdStylusRadiusValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStylusRadiusR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MLangGroupBox grdStylusRadiusValue;
        private System.Windows.Forms.PictureBox picStylusRadiusR;
        private MLangButton btnOneJoin;
        private MLangLabel lblStylusRadiusR11;
        private MLangInputDouble txtStylusRadiusR11;
        private MLangLabel lblStylusRadiusR10;
        private MLangInputDouble txtStylusRadiusR10;
        private MLangLabel lblStylusRadiusR9;
        private MLangInputDouble txtStylusRadiusR9;
        private MLangLabel lblStylusRadiusR8;
        private MLangInputDouble txtStylusRadiusR8;
        private MLangLabel lblStylusRadiusR7;
        private MLangInputDouble txtStylusRadiusR7;
        private MLangLabel lblStylusRadiusR6;
        private MLangInputDouble txtStylusRadiusR6;
        private MLangLabel lblStylusRadiusR5;
        private MLangInputDouble txtStylusRadiusR5;
        private MLangLabel lblStylusRadiusR4;
        private MLangInputDouble txtStylusRadiusR4;
        private MLangLabel lblStylusRadiusR3;
        private MLangInputDouble txtStylusRadiusR3;
        private MLangLabel lblStylusRadiusR2;
        private MLangInputDouble txtStylusRadiusR2;
        private MLangLabel lblStylusRadiusR1;
        private MLangInputDouble txtStylusRadiusR1;
    }
}
