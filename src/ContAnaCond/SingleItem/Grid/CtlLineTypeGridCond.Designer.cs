using System;
using System.Windows.Forms;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.GridStandardCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
    partial class CtlLineTypeGridCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.tlpGridPitch = new System.Windows.Forms.TableLayoutPanel();
            this.txtGridPitchHorizontal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtGridPitchVertical = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.lblGridPitchShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.cboGridPitchLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox();
            this.txtGridPitchColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.cboGridPitchWidthComboBox = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox();
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblTitle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblShapeNameItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblWidthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpSectionCount = new System.Windows.Forms.TableLayoutPanel();
            this.txtSectionCountHorizontal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtSectionCountVertical = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.lblSectionCountShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.cboSectionCountLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox();
            this.txtSectionCountColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.cboSectionCountWidthComboBox = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox();
            this.tlpScalePitch = new System.Windows.Forms.TableLayoutPanel();
            this.txtScalePitchHorizontal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtScalePitchVertical = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.lblScalePitchShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpDecimalPlace = new System.Windows.Forms.TableLayoutPanel();
            this.txtDecimalPlaceHorizontal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtDecimalPlaceVertical = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.lblDecimalPlaceShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.chkGridDisplay = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkSeparatorDisplay = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.chkScaleDisplay = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.tlpGridPitch.SuspendLayout();
            this.tlpTitle.SuspendLayout();
            this.tlpSectionCount.SuspendLayout();
            this.tlpScalePitch.SuspendLayout();
            this.tlpDecimalPlace.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGridPitch
            // 
            this.tlpGridPitch.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpGridPitch.ColumnCount = 6;
            this.tlpGridPitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpGridPitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpGridPitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpGridPitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpGridPitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpGridPitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tlpGridPitch.Controls.Add(this.txtGridPitchHorizontal, 0, 0);
            this.tlpGridPitch.Controls.Add(this.txtGridPitchVertical, 0, 0);
            this.tlpGridPitch.Controls.Add(this.lblGridPitchShapeName, 0, 0);
            this.tlpGridPitch.Controls.Add(this.cboGridPitchLineType, 4, 0);
            this.tlpGridPitch.Controls.Add(this.txtGridPitchColor, 3, 0);
            this.tlpGridPitch.Controls.Add(this.cboGridPitchWidthComboBox, 5, 0);
            this.tlpGridPitch.Location = new System.Drawing.Point(133, 24);
            this.tlpGridPitch.Name = "tlpGridPitch";
            this.tlpGridPitch.RowCount = 1;
            this.tlpGridPitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGridPitch.Size = new System.Drawing.Size(759, 28);
            this.tlpGridPitch.TabIndex = 4;
            // 
            // txtGridPitchHorizontal
            // 
            this.txtGridPitchHorizontal.CalculatorResKey = "Res_GridPitch";
            this.txtGridPitchHorizontal.Location = new System.Drawing.Point(282, 4);
            this.txtGridPitchHorizontal.Name = "txtGridPitchHorizontal";
            this.txtGridPitchHorizontal.Size = new System.Drawing.Size(130, 19);
            this.txtGridPitchHorizontal.TabIndex = 2;
            this.txtGridPitchHorizontal.TabStop = false;
            // 
            // txtGridPitchVertical
            // 
            this.txtGridPitchVertical.CalculatorResKey = "Res_GridPitch";
            this.txtGridPitchVertical.CalculatorString = null;
            this.txtGridPitchVertical.Location = new System.Drawing.Point(145, 4);
            this.txtGridPitchVertical.Name = "txtGridPitchVertical";
            this.txtGridPitchVertical.Size = new System.Drawing.Size(130, 19);
            this.txtGridPitchVertical.TabIndex = 1;
            this.txtGridPitchVertical.TabStop = false;
            // 
            // lblGridPitchShapeName
            // 
            this.lblGridPitchShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGridPitchShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblGridPitchShapeName.Name = "lblGridPitchShapeName";
            this.lblGridPitchShapeName.ResKey = "Res_GridPitch";
            this.lblGridPitchShapeName.Size = new System.Drawing.Size(134, 26);
            this.lblGridPitchShapeName.TabIndex = 0;
            this.lblGridPitchShapeName.Text = "グリッド間隔";
            this.lblGridPitchShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboGridPitchLineType
            // 
            this.cboGridPitchLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboGridPitchLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGridPitchLineType.FormattingEnabled = true;
            this.cboGridPitchLineType.Location = new System.Drawing.Point(500, 4);
            this.cboGridPitchLineType.Name = "cboGridPitchLineType";
            this.cboGridPitchLineType.Size = new System.Drawing.Size(124, 20);
            this.cboGridPitchLineType.TabIndex = 4;
            // 
            // txtGridPitchColor
            // 
            this.txtGridPitchColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtGridPitchColor.Location = new System.Drawing.Point(419, 4);
            this.txtGridPitchColor.Name = "txtGridPitchColor";
            this.txtGridPitchColor.Size = new System.Drawing.Size(74, 19);
            this.txtGridPitchColor.TabIndex = 3;
            this.txtGridPitchColor.TabStop = false;
            this.txtGridPitchColor.UseVisualStyleBackColor = false;
            // 
            // cboGridPitchWidthComboBox
            // 
            this.cboGridPitchWidthComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboGridPitchWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGridPitchWidthComboBox.Location = new System.Drawing.Point(631, 4);
            this.cboGridPitchWidthComboBox.Name = "cboGridPitchWidthComboBox";
            this.cboGridPitchWidthComboBox.Size = new System.Drawing.Size(124, 20);
            this.cboGridPitchWidthComboBox.TabIndex = 5;
            // 
            // tlpTitle
            // 
            this.tlpTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTitle.ColumnCount = 6;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tlpTitle.Controls.Add(this.lblTitle1, 0, 0);
            this.tlpTitle.Controls.Add(this.lblTitle2, 1, 0);
            this.tlpTitle.Controls.Add(this.lblShapeNameItem, 0, 0);
            this.tlpTitle.Controls.Add(this.lblWidthType, 5, 0);
            this.tlpTitle.Controls.Add(this.lblLineType, 4, 0);
            this.tlpTitle.Controls.Add(this.lblColor, 3, 0);
            this.tlpTitle.Location = new System.Drawing.Point(133, 1);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 1;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(759, 23);
            this.tlpTitle.TabIndex = 3;
            // 
            // lblTitle1
            // 
            this.lblTitle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle1.Location = new System.Drawing.Point(145, 1);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.ResKey = "Res_Vertical";
            this.lblTitle1.Size = new System.Drawing.Size(130, 21);
            this.lblTitle1.TabIndex = 1;
            this.lblTitle1.Text = "縦軸";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle2
            // 
            this.lblTitle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle2.Location = new System.Drawing.Point(282, 1);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.ResKey = "Res_Horizontal";
            this.lblTitle2.Size = new System.Drawing.Size(130, 21);
            this.lblTitle2.TabIndex = 2;
            this.lblTitle2.Text = "横軸";
            this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShapeNameItem
            // 
            this.lblShapeNameItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeNameItem.Location = new System.Drawing.Point(4, 1);
            this.lblShapeNameItem.Name = "lblShapeNameItem";
            this.lblShapeNameItem.ResKey = "Res_DisplayItem";
            this.lblShapeNameItem.Size = new System.Drawing.Size(134, 21);
            this.lblShapeNameItem.TabIndex = 0;
            this.lblShapeNameItem.Text = "表示項目";
            this.lblShapeNameItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWidthType
            // 
            this.lblWidthType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidthType.Location = new System.Drawing.Point(631, 1);
            this.lblWidthType.Name = "lblWidthType";
            this.lblWidthType.ResKey = "Res_LineWidthType";
            this.lblWidthType.Size = new System.Drawing.Size(126, 21);
            this.lblWidthType.TabIndex = 5;
            this.lblWidthType.Text = "線幅";
            this.lblWidthType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineType
            // 
            this.lblLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineType.Location = new System.Drawing.Point(500, 1);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.ResKey = "Res_LineType";
            this.lblLineType.Size = new System.Drawing.Size(124, 21);
            this.lblLineType.TabIndex = 4;
            this.lblLineType.Text = "線種";
            this.lblLineType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblColor
            // 
            this.lblColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColor.Location = new System.Drawing.Point(419, 1);
            this.lblColor.Name = "lblColor";
            this.lblColor.ResKey = "Res_DisplayColor";
            this.lblColor.Size = new System.Drawing.Size(74, 21);
            this.lblColor.TabIndex = 3;
            this.lblColor.Text = "表示色";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpSectionCount
            // 
            this.tlpSectionCount.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpSectionCount.ColumnCount = 6;
            this.tlpSectionCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSectionCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpSectionCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpSectionCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpSectionCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpSectionCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tlpSectionCount.Controls.Add(this.txtSectionCountHorizontal, 0, 0);
            this.tlpSectionCount.Controls.Add(this.txtSectionCountVertical, 0, 0);
            this.tlpSectionCount.Controls.Add(this.lblSectionCountShapeName, 0, 0);
            this.tlpSectionCount.Controls.Add(this.cboSectionCountLineType, 4, 0);
            this.tlpSectionCount.Controls.Add(this.txtSectionCountColor, 3, 0);
            this.tlpSectionCount.Controls.Add(this.cboSectionCountWidthComboBox, 5, 0);
            this.tlpSectionCount.Location = new System.Drawing.Point(133, 52);
            this.tlpSectionCount.Name = "tlpSectionCount";
            this.tlpSectionCount.RowCount = 1;
            this.tlpSectionCount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSectionCount.Size = new System.Drawing.Size(759, 28);
            this.tlpSectionCount.TabIndex = 5;
            // 
            // txtSectionCountHorizontal
            // 
            this.txtSectionCountHorizontal.CalculatorResKey = "Res_SectionCount";
            this.txtSectionCountHorizontal.Enabled = false;
            this.txtSectionCountHorizontal.Location = new System.Drawing.Point(282, 4);
            this.txtSectionCountHorizontal.Name = "txtSectionCountHorizontal";
            this.txtSectionCountHorizontal.Size = new System.Drawing.Size(130, 19);
            this.txtSectionCountHorizontal.TabIndex = 2;
            this.txtSectionCountHorizontal.TabStop = false;
            // 
            // txtSectionCountVertical
            // 
            this.txtSectionCountVertical.CalculatorResKey = "Res_SectionCount";
            this.txtSectionCountVertical.Enabled = false;
            this.txtSectionCountVertical.Location = new System.Drawing.Point(145, 4);
            this.txtSectionCountVertical.Name = "txtSectionCountVertical";
            this.txtSectionCountVertical.Size = new System.Drawing.Size(130, 19);
            this.txtSectionCountVertical.TabIndex = 1;
            this.txtSectionCountVertical.TabStop = false;
            // 
            // lblSectionCountShapeName
            // 
            this.lblSectionCountShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSectionCountShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblSectionCountShapeName.Name = "lblSectionCountShapeName";
            this.lblSectionCountShapeName.ResKey = "Res_SectionCount";
            this.lblSectionCountShapeName.Size = new System.Drawing.Size(134, 26);
            this.lblSectionCountShapeName.TabIndex = 0;
            this.lblSectionCountShapeName.Text = "分割数";
            this.lblSectionCountShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboSectionCountLineType
            // 
            this.cboSectionCountLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSectionCountLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSectionCountLineType.Enabled = false;
            this.cboSectionCountLineType.FormattingEnabled = true;
            this.cboSectionCountLineType.Location = new System.Drawing.Point(500, 4);
            this.cboSectionCountLineType.Name = "cboSectionCountLineType";
            this.cboSectionCountLineType.Size = new System.Drawing.Size(124, 20);
            this.cboSectionCountLineType.TabIndex = 4;
            // 
            // txtSectionCountColor
            // 
            this.txtSectionCountColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtSectionCountColor.Enabled = false;
            this.txtSectionCountColor.Location = new System.Drawing.Point(419, 4);
            this.txtSectionCountColor.Name = "txtSectionCountColor";
            this.txtSectionCountColor.Size = new System.Drawing.Size(74, 19);
            this.txtSectionCountColor.TabIndex = 3;
            this.txtSectionCountColor.TabStop = false;
            this.txtSectionCountColor.UseVisualStyleBackColor = false;
            // 
            // cboSectionCountWidthComboBox
            // 
            this.cboSectionCountWidthComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSectionCountWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSectionCountWidthComboBox.Enabled = false;
            this.cboSectionCountWidthComboBox.Location = new System.Drawing.Point(631, 4);
            this.cboSectionCountWidthComboBox.Name = "cboSectionCountWidthComboBox";
            this.cboSectionCountWidthComboBox.Size = new System.Drawing.Size(124, 20);
            this.cboSectionCountWidthComboBox.TabIndex = 5;
            // 
            // tlpScalePitch
            // 
            this.tlpScalePitch.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpScalePitch.ColumnCount = 4;
            this.tlpScalePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpScalePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpScalePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpScalePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 356F));
            this.tlpScalePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpScalePitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpScalePitch.Controls.Add(this.txtScalePitchHorizontal, 0, 0);
            this.tlpScalePitch.Controls.Add(this.txtScalePitchVertical, 0, 0);
            this.tlpScalePitch.Controls.Add(this.lblScalePitchShapeName, 0, 0);
            this.tlpScalePitch.Location = new System.Drawing.Point(133, 80);
            this.tlpScalePitch.Name = "tlpScalePitch";
            this.tlpScalePitch.RowCount = 1;
            this.tlpScalePitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpScalePitch.Size = new System.Drawing.Size(759, 28);
            this.tlpScalePitch.TabIndex = 6;
            // 
            // txtScalePitchHorizontal
            // 
            this.txtScalePitchHorizontal.CalculatorResKey = "Res_ScalePitch";
            this.txtScalePitchHorizontal.Enabled = false;
            this.txtScalePitchHorizontal.Location = new System.Drawing.Point(282, 4);
            this.txtScalePitchHorizontal.Name = "txtScalePitchHorizontal";
            this.txtScalePitchHorizontal.Size = new System.Drawing.Size(130, 19);
            this.txtScalePitchHorizontal.TabIndex = 2;
            this.txtScalePitchHorizontal.TabStop = false;
            // 
            // txtScalePitchVertical
            // 
            this.txtScalePitchVertical.CalculatorResKey = "Res_ScalePitch";
            this.txtScalePitchVertical.Enabled = false;
            this.txtScalePitchVertical.Location = new System.Drawing.Point(145, 4);
            this.txtScalePitchVertical.Name = "txtScalePitchVertical";
            this.txtScalePitchVertical.Size = new System.Drawing.Size(130, 19);
            this.txtScalePitchVertical.TabIndex = 1;
            this.txtScalePitchVertical.TabStop = false;
            // 
            // lblScalePitchShapeName
            // 
            this.lblScalePitchShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScalePitchShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblScalePitchShapeName.Name = "lblScalePitchShapeName";
            this.lblScalePitchShapeName.ResKey = "Res_ScalePitch";
            this.lblScalePitchShapeName.Size = new System.Drawing.Size(134, 26);
            this.lblScalePitchShapeName.TabIndex = 0;
            this.lblScalePitchShapeName.Text = "目盛数字間隔";
            this.lblScalePitchShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpDecimalPlace
            // 
            this.tlpDecimalPlace.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDecimalPlace.ColumnCount = 4;
            this.tlpDecimalPlace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpDecimalPlace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpDecimalPlace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpDecimalPlace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 356F));
            this.tlpDecimalPlace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDecimalPlace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDecimalPlace.Controls.Add(this.txtDecimalPlaceHorizontal, 0, 0);
            this.tlpDecimalPlace.Controls.Add(this.txtDecimalPlaceVertical, 0, 0);
            this.tlpDecimalPlace.Controls.Add(this.lblDecimalPlaceShapeName, 0, 0);
            this.tlpDecimalPlace.Location = new System.Drawing.Point(133, 108);
            this.tlpDecimalPlace.Name = "tlpDecimalPlace";
            this.tlpDecimalPlace.RowCount = 1;
            this.tlpDecimalPlace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDecimalPlace.Size = new System.Drawing.Size(759, 28);
            this.tlpDecimalPlace.TabIndex = 7;
            // 
            // txtDecimalPlaceHorizontal
            // 
            this.txtDecimalPlaceHorizontal.CalculatorResKey = "Res_ScaleDecimalPlace";
            this.txtDecimalPlaceHorizontal.Enabled = false;
            this.txtDecimalPlaceHorizontal.Location = new System.Drawing.Point(282, 4);
            this.txtDecimalPlaceHorizontal.Name = "txtDecimalPlaceHorizontal";
            this.txtDecimalPlaceHorizontal.Size = new System.Drawing.Size(130, 19);
            this.txtDecimalPlaceHorizontal.TabIndex = 2;
            this.txtDecimalPlaceHorizontal.TabStop = false;
            // 
            // txtDecimalPlaceVertical
            // 
            this.txtDecimalPlaceVertical.CalculatorResKey = "Res_ScaleDecimalPlace";
            this.txtDecimalPlaceVertical.Enabled = false;
            this.txtDecimalPlaceVertical.Location = new System.Drawing.Point(145, 4);
            this.txtDecimalPlaceVertical.Name = "txtDecimalPlaceVertical";
            this.txtDecimalPlaceVertical.Size = new System.Drawing.Size(130, 19);
            this.txtDecimalPlaceVertical.TabIndex = 1;
            this.txtDecimalPlaceVertical.TabStop = false;
            // 
            // lblDecimalPlaceShapeName
            // 
            this.lblDecimalPlaceShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDecimalPlaceShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblDecimalPlaceShapeName.Name = "lblDecimalPlaceShapeName";
            this.lblDecimalPlaceShapeName.ResKey = "Res_ScaleDecimalPlace";
            this.lblDecimalPlaceShapeName.Size = new System.Drawing.Size(134, 26);
            this.lblDecimalPlaceShapeName.TabIndex = 0;
            this.lblDecimalPlaceShapeName.Text = "目盛小数点以下桁数";
            this.lblDecimalPlaceShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkGridDisplay
            // 
            this.chkGridDisplay.AutoSize = true;
            this.chkGridDisplay.Location = new System.Drawing.Point(2, 31);
            this.chkGridDisplay.Name = "chkGridDisplay";
            this.chkGridDisplay.ResKey = "Res_GridDisplay";
            this.chkGridDisplay.Size = new System.Drawing.Size(80, 16);
            this.chkGridDisplay.TabIndex = 0;
            this.chkGridDisplay.Text = "グリッド表示";
            this.chkGridDisplay.UseVisualStyleBackColor = true;
            this.chkGridDisplay.CheckedChanged += new System.EventHandler(this.chkGridDisplay_CheckedChanged);
            // 
            // chkSeparatorDisplay
            // 
            this.chkSeparatorDisplay.AutoSize = true;
            this.chkSeparatorDisplay.Enabled = false;
            this.chkSeparatorDisplay.Location = new System.Drawing.Point(2, 59);
            this.chkSeparatorDisplay.Name = "chkSeparatorDisplay";
            this.chkSeparatorDisplay.ResKey = "Res_SeparatorDisplay";
            this.chkSeparatorDisplay.Size = new System.Drawing.Size(84, 16);
            this.chkSeparatorDisplay.TabIndex = 1;
            this.chkSeparatorDisplay.Text = "分割線表示";
            this.chkSeparatorDisplay.UseVisualStyleBackColor = true;
            this.chkSeparatorDisplay.CheckedChanged += new System.EventHandler(this.chkSeparatorDisplay_CheckedChanged);
            this.chkSeparatorDisplay.EnabledChanged += new System.EventHandler(this.chkSeparatorDisplay_EnabledChanged);
            // 
            // chkScaleDisplay
            // 
            this.chkScaleDisplay.AutoSize = true;
            this.chkScaleDisplay.Location = new System.Drawing.Point(2, 87);
            this.chkScaleDisplay.Name = "chkScaleDisplay";
            this.chkScaleDisplay.ResKey = "Res_ScaleDisplay";
            this.chkScaleDisplay.Size = new System.Drawing.Size(72, 16);
            this.chkScaleDisplay.TabIndex = 2;
            this.chkScaleDisplay.Text = "目盛表示";
            this.chkScaleDisplay.UseVisualStyleBackColor = true;
            this.chkScaleDisplay.CheckedChanged += new System.EventHandler(this.chkScaleDisplay_CheckedChanged);
            // 
            // CtlLineTypeGridCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkScaleDisplay);
            this.Controls.Add(this.chkSeparatorDisplay);
            this.Controls.Add(this.chkGridDisplay);
            this.Controls.Add(this.tlpDecimalPlace);
            this.Controls.Add(this.tlpScalePitch);
            this.Controls.Add(this.tlpSectionCount);
            this.Controls.Add(this.tlpTitle);
            this.Controls.Add(this.tlpGridPitch);
            this.Name = "CtlLineTypeGridCond";
            this.Size = new System.Drawing.Size(894, 138);
            this.tlpGridPitch.ResumeLayout(false);
            this.tlpTitle.ResumeLayout(false);
            this.tlpSectionCount.ResumeLayout(false);
            this.tlpScalePitch.ResumeLayout(false);
            this.tlpDecimalPlace.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpGridPitch;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblGridPitchShapeName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox cboGridPitchLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor txtGridPitchColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtGridPitchVertical;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtGridPitchHorizontal;
        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblWidthType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblTitle2;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblShapeNameItem;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblTitle1;
        private System.Windows.Forms.TableLayoutPanel tlpSectionCount;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtSectionCountHorizontal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtSectionCountVertical;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSectionCountShapeName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineTypeComboBox cboSectionCountLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor txtSectionCountColor;
        private System.Windows.Forms.TableLayoutPanel tlpScalePitch;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtScalePitchHorizontal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtScalePitchVertical;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblScalePitchShapeName;
        private System.Windows.Forms.TableLayoutPanel tlpDecimalPlace;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtDecimalPlaceHorizontal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt txtDecimalPlaceVertical;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDecimalPlaceShapeName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkGridDisplay;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkSeparatorDisplay;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkScaleDisplay;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox cboGridPitchWidthComboBox;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLineWidthComboBox cboSectionCountWidthComboBox;

        private E_GridType meGridType;

    }
}
