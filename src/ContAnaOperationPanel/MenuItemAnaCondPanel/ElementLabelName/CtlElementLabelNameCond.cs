//==============================================================================
//
// CtlElementLabelNameCond.cs
//
//==============================================================================
//
//==============================================================================
#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LabelName;
#endregion Using

//==============================================================================
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName
{
    /// <summary>
    /// 要素ラベル名設定コントロール クラス
    /// 
    /// 対応Map番号：
    /// 
    /// 1.2.3.4.5
    /// 
    /// 
    /// 
    /// 
    /// 
    /// 利用しているResource一覧
    /// 
    /// Res_ElementName;                    要素名
    /// 
    /// Res_LabelNameCond;                  ラベル名設定
    /// 
    /// Res_Number;                         番号
    /// 
    /// </summary>
    public class CtlElementLabelNameCond : UserControl
    {
        #region members

        /// <summary>
        /// Designer component container; it is never assigned here, which is why Dispose checks it
        /// for null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Header row with fixed columns of 200, 426 and 108 pixels, holding the element name,
        /// label name setting and number headings.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpTitle;

        /// <summary>
        /// Heading in the third column (index 2), using the resource key Res_Number.
        /// </summary>
        private MLangLabel lblType;

        /// <summary>
        /// Heading in the middle column, using Res_LabelNameCond.
        /// </summary>
        private MLangLabel lblchkDisplayFlag;

        /// <summary>
        /// Heading in the first column, using Res_ElementName.
        /// </summary>
        private MLangLabel lblShapeNameItem;

        /// <summary>
        /// Scrolling area below the header at (3, 26); InitData stacks one row control per
        /// condition in it, and AutoScroll adds scroll bars once the rows exceed 392 pixels.
        /// </summary>
        private System.Windows.Forms.Panel pnlElementLabelName;

        #endregion

        #region Initialize

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlElementLabelNameCond()
        {
            // Builds only the header and the empty panel; the rows appear once InitData is called.
            InitializeComponent();
        }
        #endregion

        #region public
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">要素ラベル名条件</param>
        public void InitData(ElementLabelNameCond obj)
        {
            // The array has one slot per entry in LabelNameCondLlist and is indexed with intCount;
            // an empty list gives a zero-length array and no rows.
            CtlLabelNameCond[] objCtlLable = new CtlLabelNameCond[obj.LabelNameCondLlist.Count];

            // Acts as both the array index and the row number that sets the vertical position.
            int intCount = 0;
            // Each entry gets its own CtlLabelNameCond row, placed in the order the entries are
            // enumerated.
            foreach (KeyValuePair<ElementLabelNameCond.E_Type, LabelNameCond> condition in obj.LabelNameCondLlist)
            {
                //要素名称
                objCtlLable[intCount] = new CtlLabelNameCond();
                //要素名称リスト初期化処理
                objCtlLable[intCount].InitData(condition.Value);
                // The row's caption resource key is taken from that condition's ResKey.
                objCtlLable[intCount].LabelResKey = condition.Value.ResKey;
                //PanelConditon
                this.pnlElementLabelName.Controls.Add(objCtlLable[intCount]);

                // Y is the row index times the row's height; for example, with 30-pixel rows the
                // third entry (intCount 2) is placed at y = 60.
                objCtlLable[intCount].Location = new System.Drawing.Point(0, intCount * objCtlLable[intCount].Height);
                // Advances to the next array slot and the next row position.
                intCount++;
            };
        }
        #endregion

        /// <summary>
        /// 要素ラベル名設定パネルをスクロールしたら再描画する
        /// </summary>
        private void pnlElementLabelName_Scroll(object sender, ScrollEventArgs e)
        {
            // Refresh redraws this control and its children at once on every scroll event of the
            // row panel.
            this.Refresh();
        }

        #region private

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing">マネージリソース解放フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose.
            if (disposing && (this.components != null))
            {
                //関連付けた場所で開放したものはデザイナのみ破棄（DisposeToolで開放）
                this.components.Dispose();
            }
            // Passes disposal on to UserControl, which in WinForms also disposes the controls held
            // in Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblchkDisplayFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblShapeNameItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.pnlElementLabelName = new System.Windows.Forms.Panel();
            this.tlpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTitle
            // 
            this.tlpTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTitle.ColumnCount = 3;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 426f));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpTitle.Controls.Add(this.lblType, 2, 0);
            this.tlpTitle.Controls.Add(this.lblchkDisplayFlag, 1, 0);
            this.tlpTitle.Controls.Add(this.lblShapeNameItem, 0, 0);
            this.tlpTitle.Location = new System.Drawing.Point(3, 3);
            this.tlpTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 1;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(736, 23);
            this.tlpTitle.TabIndex = 24;
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblType.Location = new System.Drawing.Point(612, 1);
            this.lblType.Name = "lblType";
            this.lblType.ResKey = "Res_Number";
            this.lblType.Size = new System.Drawing.Size(122, 21);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "番号";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblchkDisplayFlag
            // 
            this.lblchkDisplayFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblchkDisplayFlag.Location = new System.Drawing.Point(205, 1);
            this.lblchkDisplayFlag.Name = "lblchkDisplayFlag";
            this.lblchkDisplayFlag.ResKey = "Res_LabelNameCond";
            this.lblchkDisplayFlag.Size = new System.Drawing.Size(420, 21);
            this.lblchkDisplayFlag.TabIndex = 1;
            this.lblchkDisplayFlag.Text = "ラベル名設定";
            this.lblchkDisplayFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShapeNameItem
            // 
            this.lblShapeNameItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeNameItem.Location = new System.Drawing.Point(4, 1);
            this.lblShapeNameItem.Name = "lblShapeNameItem";
            this.lblShapeNameItem.ResKey = "Res_ElementName";
            this.lblShapeNameItem.Size = new System.Drawing.Size(194, 21);
            this.lblShapeNameItem.TabIndex = 0;
            this.lblShapeNameItem.Text = "要素名";
            this.lblShapeNameItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlElementLabelName
            // 
            this.pnlElementLabelName.AutoScroll = true;
            this.pnlElementLabelName.Location = new System.Drawing.Point(3, 26);
            this.pnlElementLabelName.Name = "pnlElementLabelName";
            this.pnlElementLabelName.Size = new System.Drawing.Size(754, 392);
            this.pnlElementLabelName.TabIndex = 25;
            this.pnlElementLabelName.Scroll += pnlElementLabelName_Scroll;
            // 
            // CtlElementLabelNameCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlElementLabelName);
            this.Controls.Add(this.tlpTitle);
            this.Name = "CtlElementLabelNameCond";
            this.Size = new System.Drawing.Size(762, 421);
            this.tlpTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
