/*
 * One column of the operation-force tolerance table, holding an upper-limit cell and a lower-limit
 * cell with no header. InitData binds the column to a Tolerance item and its predecessor, marks
 * the item as an operation type, and wires both limits to the calculator helper. It shows text
 * boxes when the column is editable and formatted labels when it is read-only. Clicking a limit
 * opens the calculator focused on that limit, and any edit reruns CheckData over the whole column.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Operation
{
    /// <summary>
    /// 操作力 １カラム分の部品クラスです。
    /// </summary>
    public partial class CtlOperationColumn : CtlColumn, IColumn
    {
        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlOperationColumn()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 新規オブジェクトの生成
        /// </summary>
        /// <returns>IColumn</returns>
        public IColumn NewInstance()
        {
            // Factory counterpart of the constructor. The returned column still needs InitData.
            return new CtlOperationColumn();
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
            // Base overload runs first, because later lines use Item and ReadOnly from the base
            // rather than the parameters.
            this.InitData(oItem, oPrevItem, bReadOnly);

            // 共通項目設定
            this.Item.LengthType = E_ToleranceLengthType.Operation;
            // The base-class CheckDoubleUpper and CheckDoubleLower take the item's limits before
            // the calculator is wired to them.
            this.CheckDoubleUpper = this.Item.CheckDoubleUpperLimit;
            this.CheckDoubleLower = this.Item.CheckDoubleLowerLimit;

            // 上下限項目
            this.CheckDoubleCalculatorUpperLower.InitData(this.txtUpper, this.CheckDoubleUpper,
                                                          this.txtLower, this.CheckDoubleLower,
                                                          CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                                                          "Res_UpperLower", "Res_Upper", "Res_Lower");
            // Default true: read-only mode shows the labels, editable mode shows the text boxes.
            this.VisibleUpperLower();
            // Label text is filled in only in read-only mode, where the labels are the visible
            // pair.
            if (this.ReadOnly == true)
            {
                // 上限値
                this.lblUpper.Text = UnitManager.UnitChange(this.Item.CheckDoubleUpperLimit.ValueType).ToSystemString(
                    this.Item.CheckDoubleUpperLimit.Data);
                // Each label uses the unit converter chosen by the limit's value type: it formats
                // the data, then appends the unit string.
                this.lblUpper.Text += UnitManager.UnitChange(this.Item.CheckDoubleUpperLimit.ValueType).UnitString;

                // 下限値
                this.lblLower.Text = UnitManager.UnitChange(this.Item.CheckDoubleLowerLimit.ValueType).ToSystemString(
                    this.Item.CheckDoubleLowerLimit.Data);
                this.lblLower.Text += UnitManager.UnitChange(this.Item.CheckDoubleLowerLimit.ValueType).UnitString;
            }

            // 色付け
            this.CheckData(this);
        }

        /// <summary>
        /// 上限値と下限値の表示/非表示を切り替えます。
        /// </summary>
        /// <param name="bVisible">表示する:true, 表示しない:false</param>
        private void VisibleUpperLower(bool bVisible = true)
        {
            // ReadOnly decides which pair is in use. bVisible affects only that pair, and the
            // other pair stays hidden.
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
            // Unlike the length column, the check runs on the column itself, because the limit
            // boxes sit directly on it rather than in a layout panel.
            this.CheckData(this);
        }
        #endregion
    }
}
