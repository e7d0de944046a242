/*
 * Builds the element display settings panel: a header table of four column titles, then seven
 * one-row style editors stacked 28 pixels apart from y=26 to y=194. Below them sit four boxed
 * editors, three side by side at y=245 and the cursor origin one at y=331. InitData takes one
 * CalcElementDisplayCond and hands each editor its part. The seven rows get members of
 * ElementStyleCond and the four boxes get members of obj directly. Each row's label key is set in
 * the designer, so InitData supplies only data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
     .MenuItemAnaCondPanel.CalcElementDisplay
{
    public class CtlCalcElementStyleCond : UserControl
    {

        public CtlCalcElementStyleCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null obj or null ElementStyleCond throws on the first call before any editor is
        /// filled; if a later editor throws, earlier ones keep what they were given.
        /// </summary>
        public void InitData(CalcElementDisplayCond obj)
        {
            // The seven row calls run in on-screen order, from the point row at y=26 down to the
            // highlighting row at y=194.
            ctlGeometricElementStylePointCond.InitData(obj.ElementStyleCond.ElementPointStyle);
            ctlGeometricFigureStyleLineCond.InitData(obj.ElementStyleCond.GeometricFigureStyle);
            ctlCalcPointStyleColorCond.InitData(obj.ElementStyleCond.CheckCalcPointColor);
            ctlAreaStyleAreaCond.InitData(obj.ElementStyleCond.AreaStyle);
            // This row uses the line-and-font editor, matching the header's font/line-type column.
            ctlDimensionLineStyleLineCond.InitData(obj.ElementStyleCond.DimensionLineElementLabelCond);
            ctlCalcElementStyleRangeCond.InitData(obj.ElementStyleCond.RangeStyle);
            ctlCalcElementStyleHighlightingCond.InitData(obj.ElementStyleCond.HighlightingStyle);

            // The remaining calls read from obj itself, not from ElementStyleCond.
            ctlElementCommonCond.InitData(obj.ElementCommonCond);

            ctlCalcPointInputCond.InitData(obj.CalcPointInputColorCond);
            ctlMultyResultColorCond.InitData(obj.MultyResultColorCond);

            ctl_CursorOriginPointDisplayCond.InitData(obj.CursorOriginPointDisplayCond);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose releases all the child
            // editors.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblLineStyleWidthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblShapeNameItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.ctlCalcElementStyleHighlightingCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleHighlightingCond();
            this.ctlCalcElementStyleRangeCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleRangeCond();
            this.ctl_CursorOriginPointDisplayCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayColor.CtlDisplayColorCond();
            this.ctlMultyResultColorCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MultyResultColor.CtlMultyResultColorCond();
            this.ctlCalcPointInputCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcPointInputColor.CtlCalcPointInputCond();
            this.ctlCalcPointStyleColorCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleColorCond();
            this.ctlAreaStyleAreaCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleAreaCond();
            this.ctlGeometricElementStylePointCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStylePointCond();
            this.ctlElementCommonCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ElementCommon.CtlElementCommonCond();
            this.ctlDimensionLineStyleLineCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleLineFontCond();
            this.ctlGeometricFigureStyleLineCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleLineCond();
            this.tlpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTitle
            // 
            this.tlpTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTitle.ColumnCount = 4;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tlpTitle.Controls.Add(this.lblLineStyleWidthType, 3, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleLineType, 2, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleColor, 1, 0);
            this.tlpTitle.Controls.Add(this.lblShapeNameItem, 0, 0);
            this.tlpTitle.Location = new System.Drawing.Point(3, 3);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 1;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(586, 23);
            this.tlpTitle.TabIndex = 24;
            // 
            // lblLineStyleWidthType
            // 
            this.lblLineStyleWidthType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleWidthType.Location = new System.Drawing.Point(437, 1);
            this.lblLineStyleWidthType.Name = "lblLineStyleWidthType";
            this.lblLineStyleWidthType.ResKey = "Res_SizeLoneWidthType";
            this.lblLineStyleWidthType.Size = new System.Drawing.Size(145, 21);
            this.lblLineStyleWidthType.TabIndex = 4;
            this.lblLineStyleWidthType.Text = "サイズ/線幅";
            this.lblLineStyleWidthType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleLineType
            // 
            this.lblLineStyleLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleLineType.Location = new System.Drawing.Point(306, 1);
            this.lblLineStyleLineType.Name = "lblLineStyleLineType";
            this.lblLineStyleLineType.ResKey = "Res_FontLineType";
            this.lblLineStyleLineType.Size = new System.Drawing.Size(124, 21);
            this.lblLineStyleLineType.TabIndex = 3;
            this.lblLineStyleLineType.Text = "フォント/線種";
            this.lblLineStyleLineType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleColor
            // 
            this.lblLineStyleColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleColor.Location = new System.Drawing.Point(225, 1);
            this.lblLineStyleColor.Name = "lblLineStyleColor";
            this.lblLineStyleColor.ResKey = "Res_DisplayColor";
            this.lblLineStyleColor.Size = new System.Drawing.Size(74, 21);
            this.lblLineStyleColor.TabIndex = 2;
            this.lblLineStyleColor.Text = "表示色";
            this.lblLineStyleColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShapeNameItem
            // 
            this.lblShapeNameItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeNameItem.Location = new System.Drawing.Point(4, 1);
            this.lblShapeNameItem.Name = "lblShapeNameItem";
            this.lblShapeNameItem.ResKey = "Res_DisplayItem";
            this.lblShapeNameItem.Size = new System.Drawing.Size(214, 21);
            this.lblShapeNameItem.TabIndex = 0;
            this.lblShapeNameItem.Text = "表示項目";
            this.lblShapeNameItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlCalcElementStyleHighlightingCond
            // 
            this.ctlCalcElementStyleHighlightingCond.LabelResKey = "Res_CalcRangePolarCoord";
            this.ctlCalcElementStyleHighlightingCond.Location = new System.Drawing.Point(3, 194);
            this.ctlCalcElementStyleHighlightingCond.Name = "ctlCalcElementStyleHighlightingCond";
            this.ctlCalcElementStyleHighlightingCond.Size = new System.Drawing.Size(586, 28);
            this.ctlCalcElementStyleHighlightingCond.TabIndex = 33;
            this.ctlCalcElementStyleHighlightingCond.TabStop = false;
            // 
            // ctlCalcElementStyleRangeCond
            // 
            this.ctlCalcElementStyleRangeCond.LabelResKey = "Res_RangeOverPoint";
            this.ctlCalcElementStyleRangeCond.Location = new System.Drawing.Point(3, 166);
            this.ctlCalcElementStyleRangeCond.Name = "ctlCalcElementStyleRangeCond";
            this.ctlCalcElementStyleRangeCond.Size = new System.Drawing.Size(586, 28);
            this.ctlCalcElementStyleRangeCond.TabIndex = 7;
            // 
            // ctl_CursorOriginPointDisplayCond
            // 
            this.ctl_CursorOriginPointDisplayCond.Location = new System.Drawing.Point(3, 331);
            this.ctl_CursorOriginPointDisplayCond.Name = "ctl_CursorOriginPointDisplayCond";
            this.ctl_CursorOriginPointDisplayCond.Size = new System.Drawing.Size(182, 71);
            this.ctl_CursorOriginPointDisplayCond.TabIndex = 8;
            // 
            // ctlMultyResultColorCond
            // 
            this.ctlMultyResultColorCond.Location = new System.Drawing.Point(381, 245);
            this.ctlMultyResultColorCond.Name = "ctlMultyResultColorCond";
            this.ctlMultyResultColorCond.Size = new System.Drawing.Size(208, 71);
            this.ctlMultyResultColorCond.TabIndex = 30;
            this.ctlMultyResultColorCond.TabStop = false;
            // 
            // ctlCalcPointInputCond
            // 
            this.ctlCalcPointInputCond.Location = new System.Drawing.Point(191, 245);
            this.ctlCalcPointInputCond.Name = "ctlCalcPointInputCond";
            this.ctlCalcPointInputCond.Size = new System.Drawing.Size(184, 71);
            this.ctlCalcPointInputCond.TabIndex = 29;
            this.ctlCalcPointInputCond.TabStop = false;
            // 
            // ctlCalcPointStyleColorCond
            // 
            this.ctlCalcPointStyleColorCond.LabelResKey = "Res_CalculationPoint";
            this.ctlCalcPointStyleColorCond.Location = new System.Drawing.Point(3, 82);
            this.ctlCalcPointStyleColorCond.Name = "ctlCalcPointStyleColorCond";
            this.ctlCalcPointStyleColorCond.Size = new System.Drawing.Size(586, 28);
            this.ctlCalcPointStyleColorCond.TabIndex = 4;
            this.ctlCalcPointStyleColorCond.TabStop = false;
            // 
            // ctlAreaStyleAreaCond
            // 
            this.ctlAreaStyleAreaCond.LabelResKey = "Res_Area";
            this.ctlAreaStyleAreaCond.Location = new System.Drawing.Point(3, 110);
            this.ctlAreaStyleAreaCond.Name = "ctlAreaStyleAreaCond";
            this.ctlAreaStyleAreaCond.Size = new System.Drawing.Size(586, 28);
            this.ctlAreaStyleAreaCond.TabIndex = 5;
            // 
            // ctlGeometricElementStylePointCond
            // 
            this.ctlGeometricElementStylePointCond.LabelResKey = "Res_GeometricElementPoint";
            this.ctlGeometricElementStylePointCond.Location = new System.Drawing.Point(3, 26);
            this.ctlGeometricElementStylePointCond.Name = "ctlGeometricElementStylePointCond";
            this.ctlGeometricElementStylePointCond.Size = new System.Drawing.Size(586, 28);
            this.ctlGeometricElementStylePointCond.TabIndex = 2;
            // 
            // ctlElementCommonCond
            // 
            this.ctlElementCommonCond.Location = new System.Drawing.Point(3, 245);
            this.ctlElementCommonCond.Name = "ctlElementCommonCond";
            this.ctlElementCommonCond.Size = new System.Drawing.Size(182, 71);
            this.ctlElementCommonCond.TabIndex = 28;
            this.ctlElementCommonCond.TabStop = false;
            // 
            // ctlDimensionLineStyleLineCond
            // 
            this.ctlDimensionLineStyleLineCond.LabelResKey = "Res_DimensionLine_ElementLabel";
            this.ctlDimensionLineStyleLineCond.Location = new System.Drawing.Point(3, 138);
            this.ctlDimensionLineStyleLineCond.Name = "ctlDimensionLineStyleLineCond";
            this.ctlDimensionLineStyleLineCond.Size = new System.Drawing.Size(586, 28);
            this.ctlDimensionLineStyleLineCond.TabIndex = 6;
            // 
            // ctlGeometricFigureStyleLineCond
            // 
            this.ctlGeometricFigureStyleLineCond.LabelResKey = "Res_GeometricFigure";
            this.ctlGeometricFigureStyleLineCond.Location = new System.Drawing.Point(3, 54);
            this.ctlGeometricFigureStyleLineCond.Name = "ctlGeometricFigureStyleLineCond";
            this.ctlGeometricFigureStyleLineCond.Size = new System.Drawing.Size(586, 28);
            this.ctlGeometricFigureStyleLineCond.TabIndex = 3;
            // 
            // CtlCalcElementStyleCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCalcElementStyleHighlightingCond);
            this.Controls.Add(this.ctlCalcElementStyleRangeCond);
            this.Controls.Add(this.ctl_CursorOriginPointDisplayCond);
            this.Controls.Add(this.ctlMultyResultColorCond);
            this.Controls.Add(this.ctlCalcPointInputCond);
            this.Controls.Add(this.ctlCalcPointStyleColorCond);
            this.Controls.Add(this.ctlAreaStyleAreaCond);
            this.Controls.Add(this.ctlGeometricElementStylePointCond);
            this.Controls.Add(this.ctlElementCommonCond);
            this.Controls.Add(this.ctlDimensionLineStyleLineCond);
            this.Controls.Add(this.ctlGeometricFigureStyleLineCond);
            this.Controls.Add(this.tlpTitle);
            this.Name = "CtlCalcElementStyleCond";
            this.Size = new System.Drawing.Size(592, 408);
            this.tlpTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineStyleWidthType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineStyleLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblLineStyleColor;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblShapeNameItem;
        /// <summary>
        /// Field names do not always match their types: ctlDimensionLineStyleLineCond is the
        /// line-font editor and ctlCalcPointStyleColorCond is the color-only row.
        /// </summary>
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleLineCond ctlGeometricFigureStyleLineCond;
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleLineFontCond ctlDimensionLineStyleLineCond;
        private ContAnaCond.SingleItem.ElementCommon.CtlElementCommonCond ctlElementCommonCond;
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStylePointCond ctlGeometricElementStylePointCond;
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleAreaCond ctlAreaStyleAreaCond;
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleColorCond ctlCalcPointStyleColorCond;
        private ContAnaCond.SingleItem.CalcPointInputColor.CtlCalcPointInputCond ctlCalcPointInputCond;
        private ContAnaCond.SingleItem.MultyResultColor.CtlMultyResultColorCond ctlMultyResultColorCond;
        private ContAnaCond.SingleItem.DisplayColor.CtlDisplayColorCond ctl_CursorOriginPointDisplayCond;
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleRangeCond ctlCalcElementStyleRangeCond;
        private ContAnaCond.SingleItem.CalcElementStyle.CtlCalcElementStyleHighlightingCond ctlCalcElementStyleHighlightingCond;

        #endregion
    }
}
