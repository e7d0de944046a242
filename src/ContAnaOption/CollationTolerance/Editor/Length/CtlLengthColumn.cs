/*
 * One column of the nominal-length tolerance table: a CtlNominalLength header above an upper-limit
 * cell and a lower-limit cell. InitData binds the column to a Tolerance item and its predecessor,
 * marks the item as a length type, and wires both limits to the calculator helper. It then shows
 * editable text boxes or read-only labels. The base class's IsFirst and IsLast flag events are
 * forwarded to the header's FirstColumn and LastColumn handlers. Any edit to either limit reruns
 * CheckData on the limit panel to recolour it.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Length
{
    /// <summary>
    /// 呼び長さ区分　１カラム分の部品クラスです。
    /// </summary>
    public partial class CtlLengthColumn : CtlColumn, IColumn
    {
        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLengthColumn()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 新規オブジェクトの生成
        /// </summary>
        /// <returns>IColumn</returns>
        public IColumn NewInstance()
        {
            // Factory for the row: returns a fresh column of the same kind, which still needs
            // InitData before use.
            return new CtlLengthColumn();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="iIndex">カラムの位置（オブジェクトのリストの添え字）</param>
        /// <param name="oItem">カラム</param>
        /// <param name="oPrevItem">前カラム</param>
        /// <param name="bReadOnly">読み取り専用フラグ</param>
        public void InitData(int iIndex, Tolerance oItem, Tolerance oPrevItem, bool bReadOnly)
        {
            // Layout of the limit panel is suspended while visibility and label text change, and
            // resumed before CheckData runs.
            this.tableLayoutPanel.SuspendLayout();

            // Base overload. The lines below read Item, PrevItem and ReadOnly instead of the
            // parameters, so this call has to run first.
            this.InitData(oItem, oPrevItem, bReadOnly);

            // 呼び長さカラムの初期化
            this.ctlNominalLength.InitData(iIndex, this.Item, this.PrevItem, this.ReadOnly);

            // デリゲート定義
            this.FlagChengeIsFirst -= this.ctlNominalLength.FirstColumn;
            // Together with the removal just above, this keeps exactly one subscription per
            // handler even when InitData runs again on the same column. A plain += would make the
            // header handle each flag change twice after a second call.
            this.FlagChengeIsFirst += this.ctlNominalLength.FirstColumn;
            this.FlagChengeIsLast -= this.ctlNominalLength.LastColumn;
            this.FlagChengeIsLast += this.ctlNominalLength.LastColumn;

            // 共通項目設定
            this.Item.LengthType = E_ToleranceLengthType.Length;
            // The base-class CheckDoubleUpper and CheckDoubleLower take the item's limits before
            // the calculator is wired to them below.
            this.CheckDoubleUpper = this.Item.CheckDoubleUpperLimit;
            this.CheckDoubleLower = this.Item.CheckDoubleLowerLimit;

            // 上下限項目
            this.CheckDoubleCalculatorUpperLower.InitData(this.txtUpper, this.CheckDoubleUpper,
                                                          this.txtLower, this.CheckDoubleLower,
                                                          CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                                                          "Res_UpperLower", "Res_Upper", "Res_Lower");
            // Called with the default true. In read-only mode the labels show and the text boxes
            // hide; otherwise the reverse.
            this.VisibleUpperLower();
            if (this.ReadOnly == true)
            {
                // 上限値
                this.lblUpper.Text = UnitManager.UnitChange(this.Item.CheckDoubleUpperLimit.ValueType).ToSystemString(
                    this.Item.CheckDoubleUpperLimit.Data);
                // Label text is the limit formatted by the unit converter chosen from its value
                // type, with that converter's unit string appended.
                this.lblUpper.Text += UnitManager.UnitChange(this.Item.CheckDoubleUpperLimit.ValueType).UnitString;

                // 下限値
                this.lblLower.Text = UnitManager.UnitChange(this.Item.CheckDoubleLowerLimit.ValueType).ToSystemString(
                    this.Item.CheckDoubleLowerLimit.Data);
                this.lblLower.Text += UnitManager.UnitChange(this.Item.CheckDoubleLowerLimit.ValueType).UnitString;
            }

            this.tableLayoutPanel.ResumeLayout();

            // 色付け
            this.CheckData(this.tableLayoutPanel);
        }

        /// <summary>
        /// 上限値と下限値の表示/非表示を切り替えます。
        /// </summary>
        /// <param name="bVisible">表示する:true, 表示しない:false</param>
        private void VisibleUpperLower(bool bVisible = true)
        {
            // ReadOnly decides which pair of controls is in use. bVisible only decides whether
            // that pair shows, and the other pair is hidden in both branches.
            if (this.ReadOnly == true)
            {
                this.txtUpper.Visible = false;
                this.txtLower.Visible = false;
                this.lblUpper.Visible = bVisible;
                this.lblLower.Visible = bVisible;
            }
            else
            {
                this.txtUpper.Visible = bVisible;
                this.txtLower.Visible = bVisible;
                this.lblUpper.Visible = false;
                this.lblLower.Visible = false;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 上限値のクリックイベント
        /// </summary>
        private void txtUpper_Click(object sender, EventArgs e)
        {
            // 計算機ダイアログの表示
            this.CheckDoubleCalculatorUpperLower.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Up);
        }

        /// <summary>
        /// 下限値のクリックイベント
        /// </summary>
        private void txtLower_Click(object sender, EventArgs e)
        {
            // 計算機ダイアログの表示
            this.CheckDoubleCalculatorUpperLower.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Down);
        }

        /// <summary>
        /// 下限値と上限値の値変更
        /// </summary>
        private void OnChangeText(object sender, EventArgs e)
        {
            // A text change in either limit recolours the limit panel through CheckData.
            this.CheckData(this.tableLayoutPanel);
        }
        #endregion
    }
}
