using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    partial class CtlFormDisplayCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private MLangLabel lblLineStyleWidthType;
        private MLangLabel lblLineStyleLineType;
        private MLangLabel lblLineStyleColor;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond10;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond9;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond8;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond7;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond6;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond5;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond4;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond3;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond2;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlFormDataStyleCond1;
        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private MLangLabel lblFormNameItem;
        private ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond ctlDesignValueDataStyleCond;
        private System.Windows.Forms.Panel pnlFormDisplay;
        private MLangLabel lblPolar;
        private MLangLabel lblRect;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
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
            this.lblLineStyleWidthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblPolar = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblRect = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblFormNameItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.pnlFormDisplay = new System.Windows.Forms.Panel();
            this.ctlDesignValueDataStyleCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond1 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond2 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond3 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond4 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond5 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond6 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond7 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond8 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond9 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.ctlFormDataStyleCond10 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle.CtlFormDataStyleCond();
            this.tlpTitle.SuspendLayout();
            this.pnlFormDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLineStyleWidthType
            // 
            this.lblLineStyleWidthType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleWidthType.Location = new System.Drawing.Point(564, 1);
            this.lblLineStyleWidthType.Name = "lblLineStyleWidthType";
            this.lblLineStyleWidthType.ResKey = "Res_LineWidthType";
            this.lblLineStyleWidthType.Size = new System.Drawing.Size(129, 21);
            this.lblLineStyleWidthType.TabIndex = 5;
            this.lblLineStyleWidthType.Text = "線幅";
            this.lblLineStyleWidthType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleLineType
            // 
            this.lblLineStyleLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleLineType.Location = new System.Drawing.Point(433, 1);
            this.lblLineStyleLineType.Name = "lblLineStyleLineType";
            this.lblLineStyleLineType.ResKey = "Res_LineType";
            this.lblLineStyleLineType.Size = new System.Drawing.Size(124, 21);
            this.lblLineStyleLineType.TabIndex = 4;
            this.lblLineStyleLineType.Text = "線種";
            this.lblLineStyleLineType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleColor
            // 
            this.lblLineStyleColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleColor.Location = new System.Drawing.Point(352, 1);
            this.lblLineStyleColor.Name = "lblLineStyleColor";
            this.lblLineStyleColor.ResKey = "Res_DisplayColor";
            this.lblLineStyleColor.Size = new System.Drawing.Size(74, 21);
            this.lblLineStyleColor.TabIndex = 3;
            this.lblLineStyleColor.Text = "表示色";
            this.lblLineStyleColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpTitle
            // 
            this.tlpTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTitle.ColumnCount = 6;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpTitle.Controls.Add(this.lblPolar, 0, 0);
            this.tlpTitle.Controls.Add(this.lblRect, 0, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleWidthType, 5, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleLineType, 4, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleColor, 3, 0);
            this.tlpTitle.Controls.Add(this.lblFormNameItem, 0, 0);
            this.tlpTitle.Location = new System.Drawing.Point(3, 3);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 1;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(697, 23);
            this.tlpTitle.TabIndex = 23;
            // 
            // lblPolar
            // 
            this.lblPolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPolar.Location = new System.Drawing.Point(261, 1);
            this.lblPolar.Name = "lblPolar";
            this.lblPolar.ResKey = "Res_PolarCoord";
            this.lblPolar.Size = new System.Drawing.Size(84, 21);
            this.lblPolar.TabIndex = 2;
            this.lblPolar.Text = "極";
            this.lblPolar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRect
            // 
            this.lblRect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRect.Location = new System.Drawing.Point(145, 1);
            this.lblRect.Name = "lblRect";
            this.lblRect.ResKey = "Res_RectCoord";
            this.lblRect.Size = new System.Drawing.Size(109, 21);
            this.lblRect.TabIndex = 1;
            this.lblRect.Text = "直交";
            this.lblRect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFormNameItem
            // 
            this.lblFormNameItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormNameItem.Location = new System.Drawing.Point(4, 1);
            this.lblFormNameItem.Name = "lblFormNameItem";
            this.lblFormNameItem.ResKey = "Res_DisplayItem";
            this.lblFormNameItem.Size = new System.Drawing.Size(134, 21);
            this.lblFormNameItem.TabIndex = 0;
            this.lblFormNameItem.Text = "表示項目";
            this.lblFormNameItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFormDisplay
            // 
            this.pnlFormDisplay.Controls.Add(this.ctlDesignValueDataStyleCond);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond1);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond2);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond3);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond4);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond5);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond6);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond7);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond8);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond9);
            this.pnlFormDisplay.Controls.Add(this.ctlFormDataStyleCond10);
            this.pnlFormDisplay.Location = new System.Drawing.Point(3, 26);
            this.pnlFormDisplay.Name = "pnlFormDisplay";
            this.pnlFormDisplay.Size = new System.Drawing.Size(701, 318);
            this.pnlFormDisplay.TabIndex = 25;
            // 
            // ctlDesignValueDataStyleCond
            // 
            this.ctlDesignValueDataStyleCond.LabelResKey = "Res_DesignValueData";
            this.ctlDesignValueDataStyleCond.Location = new System.Drawing.Point(0, 0);
            this.ctlDesignValueDataStyleCond.Name = "ctlDesignValueDataStyleCond";
            this.ctlDesignValueDataStyleCond.Size = new System.Drawing.Size(697, 28);
            this.ctlDesignValueDataStyleCond.TabIndex = 0;
            this.ctlDesignValueDataStyleCond.Tag = "0";
            // 
            // ctlFormDataStyleCond1
            // 
            this.ctlFormDataStyleCond1.LabelResKey = "Res_MeasureData1";
            this.ctlFormDataStyleCond1.Location = new System.Drawing.Point(0, 28);
            this.ctlFormDataStyleCond1.Name = "ctlFormDataStyleCond1";
            this.ctlFormDataStyleCond1.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond1.TabIndex = 1;
            this.ctlFormDataStyleCond1.Tag = "1";
            // 
            // ctlFormDataStyleCond2
            // 
            this.ctlFormDataStyleCond2.LabelResKey = "Res_MeasureData2";
            this.ctlFormDataStyleCond2.Location = new System.Drawing.Point(0, 56);
            this.ctlFormDataStyleCond2.Name = "ctlFormDataStyleCond2";
            this.ctlFormDataStyleCond2.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond2.TabIndex = 2;
            this.ctlFormDataStyleCond2.Tag = "2";
            // 
            // ctlFormDataStyleCond3
            // 
            this.ctlFormDataStyleCond3.LabelResKey = "Res_MeasureData3";
            this.ctlFormDataStyleCond3.Location = new System.Drawing.Point(0, 84);
            this.ctlFormDataStyleCond3.Name = "ctlFormDataStyleCond3";
            this.ctlFormDataStyleCond3.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond3.TabIndex = 3;
            this.ctlFormDataStyleCond3.Tag = "3";
            // 
            // ctlFormDataStyleCond4
            // 
            this.ctlFormDataStyleCond4.LabelResKey = "Res_MeasureData4";
            this.ctlFormDataStyleCond4.Location = new System.Drawing.Point(0, 112);
            this.ctlFormDataStyleCond4.Name = "ctlFormDataStyleCond4";
            this.ctlFormDataStyleCond4.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond4.TabIndex = 4;
            this.ctlFormDataStyleCond4.Tag = "4";
            // 
            // ctlFormDataStyleCond5
            // 
            this.ctlFormDataStyleCond5.LabelResKey = "Res_MeasureData5";
            this.ctlFormDataStyleCond5.Location = new System.Drawing.Point(0, 140);
            this.ctlFormDataStyleCond5.Name = "ctlFormDataStyleCond5";
            this.ctlFormDataStyleCond5.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond5.TabIndex = 5;
            this.ctlFormDataStyleCond5.Tag = "5";
            // 
            // ctlFormDataStyleCond6
            // 
            this.ctlFormDataStyleCond6.LabelResKey = "Res_MeasureData6";
            this.ctlFormDataStyleCond6.Location = new System.Drawing.Point(0, 168);
            this.ctlFormDataStyleCond6.Name = "ctlFormDataStyleCond6";
            this.ctlFormDataStyleCond6.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond6.TabIndex = 6;
            this.ctlFormDataStyleCond6.Tag = "6";
            // 
            // ctlFormDataStyleCond7
            // 
            this.ctlFormDataStyleCond7.LabelResKey = "Res_MeasureData7";
            this.ctlFormDataStyleCond7.Location = new System.Drawing.Point(0, 196);
            this.ctlFormDataStyleCond7.Name = "ctlFormDataStyleCond7";
            this.ctlFormDataStyleCond7.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond7.TabIndex = 7;
            this.ctlFormDataStyleCond7.Tag = "7";
            // 
            // ctlFormDataStyleCond8
            // 
            this.ctlFormDataStyleCond8.LabelResKey = "Res_MeasureData8";
            this.ctlFormDataStyleCond8.Location = new System.Drawing.Point(0, 224);
            this.ctlFormDataStyleCond8.Name = "ctlFormDataStyleCond8";
            this.ctlFormDataStyleCond8.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond8.TabIndex = 8;
            this.ctlFormDataStyleCond8.Tag = "8";
            // 
            // ctlFormDataStyleCond9
            // 
            this.ctlFormDataStyleCond9.LabelResKey = "Res_MeasureData9";
            this.ctlFormDataStyleCond9.Location = new System.Drawing.Point(0, 252);
            this.ctlFormDataStyleCond9.Name = "ctlFormDataStyleCond9";
            this.ctlFormDataStyleCond9.Size = new System.Drawing.Size(697, 28);
            this.ctlFormDataStyleCond9.TabIndex = 9;
            this.ctlFormDataStyleCond9.Tag = "9";
            // 
            // ctlFormDataStyleCond10
            // 
            this.ctlFormDataStyleCond10.LabelResKey = "Res_MeasureData10";
            this.ctlFormDataStyleCond10.Location = new System.Drawing.Point(0, 280);
            this.ctlFormDataStyleCond10.Name = "ctlFormDataStyleCond10";
            this.ctlFormDataStyleCond10.Size = new System.Drawing.Size(697, 33);
            this.ctlFormDataStyleCond10.TabIndex = 10;
            this.ctlFormDataStyleCond10.Tag = "10";
            // 
            // CtlFormDisplayCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.pnlFormDisplay);
            this.Controls.Add(this.tlpTitle);
            this.Name = "CtlFormDisplayCond";
            this.Size = new System.Drawing.Size(707, 414);
            this.tlpTitle.ResumeLayout(false);
            this.pnlFormDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
