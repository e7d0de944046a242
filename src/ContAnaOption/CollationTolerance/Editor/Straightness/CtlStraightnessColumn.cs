/*
 * One column of a tolerance table, showing a nominal-length section and a single upper-limit value
 * as either an editable input or a read-only label. The constructor lays out three child controls.
 * InitData passes the item to the base InitData, shows the nominal length only for columns after
 * the first, stamps the tolerance kind from the virtual ColumnLengthType and binds the upper
 * limit. Initialisation and every text change run the base CheckData to colour the column.
 * Subclasses change the kind by overriding ColumnLengthType and NewInstance.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Straightness
{
    /// <summary>
    /// 真直度・平行度 １カラム分の部品クラスです。上限値だけを持ちます。
    /// </summary>
    public class CtlStraightnessColumn : CtlColumn, IColumn
    {
        #region フィールド

        /// <summary>呼び長さ</summary>
        private readonly CtlNominalLength mctlNominalLength = new CtlNominalLength();

        /// <summary>上限値入力欄</summary>
        private readonly MLangInputDoubleLabel mctlUpper = new MLangInputDoubleLabel();

        /// <summary>上限値表示（読み取り専用時）</summary>
        private readonly MLangNormalLabel mlblUpper = new MLangNormalLabel();

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlStraightnessColumn()
        {
            // Layout is suspended while the children are placed and sized, and resumed without
            // forcing a layout pass.
            this.SuspendLayout();
            this.mctlNominalLength.Location = new System.Drawing.Point(0, 0);
            this.mctlNominalLength.Size = new System.Drawing.Size(115, 80);
            this.mctlUpper.CalculatorResKey = "Res_Upper";
            this.mctlUpper.LabelResKey = "Res_Upper";
            this.mctlUpper.LabelText = "上限";
            // The input sits at y 82 with height 34 and ends at 116. The read-only label sits at y
            // 98 with height 18 and ends at the same 116. Only one of them is shown at a time.
            this.mctlUpper.Location = new System.Drawing.Point(0, 82);
            this.mctlUpper.MinimumSize = new System.Drawing.Size(0, 34);
            this.mctlUpper.Size = new System.Drawing.Size(115, 34);
            // Each edit of the upper limit re-runs the colouring check.
            this.mctlUpper.TextChange += this.OnChangeText;
            this.mlblUpper.Location = new System.Drawing.Point(0, 98);
            this.mlblUpper.Size = new System.Drawing.Size(115, 18);
            this.Controls.Add(this.mctlNominalLength);
            this.Controls.Add(this.mctlUpper);
            this.Controls.Add(this.mlblUpper);
            // Total column height 118: the nominal length takes 0 to 80 and the upper-limit
            // controls end at 116.
            this.Size = new System.Drawing.Size(115, 118);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// このカラムが設定する公差の種別
        /// </summary>
        protected virtual E_ToleranceLengthType ColumnLengthType
        {
            // Subclasses override this to stamp a different kind onto the item in InitData.
            get { return E_ToleranceLengthType.StraightnessAndParallelism; }
        }

        /// <summary>
        /// 新規オブジェクトの生成
        /// </summary>
        /// <returns>IColumn</returns>
        public virtual IColumn NewInstance()
        {
            // Subclasses override this so that rows cloning a template column get the right type.
            return new CtlStraightnessColumn();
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
            // Runs first; the code below then works through this.Item, this.PrevItem and
            // this.ReadOnly rather than the parameters.
            this.InitData(oItem, oPrevItem, bReadOnly);

            // 呼び長さカラムの初期化（呼び長さの区分を持たない種別では表示しない）
            this.mctlNominalLength.Visible = iIndex > 0;
            // The column at index 0 leaves the nominal-length control hidden and uninitialised.
            if (iIndex > 0)
            {
                this.mctlNominalLength.InitData(iIndex, this.Item, this.PrevItem, this.ReadOnly);
                // Each handler is removed before it is added, so calling InitData again on the
                // same column does not subscribe it twice.
                this.FlagChengeIsFirst -= this.mctlNominalLength.FirstColumn;
                this.FlagChengeIsFirst += this.mctlNominalLength.FirstColumn;
                this.FlagChengeIsLast -= this.mctlNominalLength.LastColumn;
                this.FlagChengeIsLast += this.mctlNominalLength.LastColumn;
            }

            // 共通項目設定（種別に応じて単位と範囲が決まる）
            this.Item.LengthType = this.ColumnLengthType;
            // Read after LengthType is assigned, so the check object follows the kind just set.
            this.CheckDoubleUpper = this.Item.CheckDoubleUpperLimit;

            // 上限項目
            this.mctlUpper.Visible = !this.ReadOnly;
            // Exactly one of the input and the label is visible, depending on ReadOnly.
            this.mlblUpper.Visible = this.ReadOnly;
            if (this.ReadOnly == true)
            {
                // The label shows the value converted to the system unit followed directly by the
                // unit string. For example, a value string "0.005" with unit "mm" shows as
                // "0.005mm".
                this.mlblUpper.Text = UnitManager.UnitChange(this.CheckDoubleUpper.ValueType).ToSystemString(this.CheckDoubleUpper.Data)
                    + UnitManager.UnitChange(this.CheckDoubleUpper.ValueType).UnitString;
            }
            else
            {
                // The editable path binds the same check object to the input control.
                this.mctlUpper.InitData(this.CheckDoubleUpper);
            }

            // 色付け
            this.CheckData(this);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 上限値の値変更
        /// </summary>
        private void OnChangeText(object sender, EventArgs e)
        {
            // Recomputes the column colouring after every change to the upper-limit text.
            this.CheckData(this);
        }

        #endregion
    }
}
