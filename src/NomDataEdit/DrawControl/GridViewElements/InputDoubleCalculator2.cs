/*
 * Edits a double in a grid cell and, when an extra condition is set, opens a two-value calculator
 * dialog instead of the single-value one. InitAdditionalData stores the InputDoubleCalcCond and
 * picks a unit converter for the extra value. DisplayCalcurator then builds a condition for the
 * extra value, copies it and the cell's own CalculatorCond into the dialog's two slots in the
 * order FocusAt asks, shows FormCalculator2, and on OK converts both results back into the cell's
 * CheckDouble and the extra ICheckDouble. The current cell is marked dirty after the dialog
 * closes, even when it is cancelled.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Attributes;
using ContAnaNom = Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.CheckDoubleCalculator2;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    class GV2DoublesInput : GVDoubleInput
    {
        // 追加条件
        private InputDoubleCalcCond moAddCond;
        // 追加値の変換オブジェクト
        private IUnitChange moAddUnitChange = null;

        public GV2DoublesInput()
            : base()
        {
        }

        /// <summary>
        /// 追加条件の初期化
        /// </summary>
        /// <param name="oCond"></param>
        internal void InitAdditionalData(InputDoubleCalcCond oCond)
        {
            // The converter is chosen once here from the extra value's type, so DisplayCalcurator
            // must not run before this call or it uses a stale or null converter.
            moAddCond = oCond;
            if (moAddCond != null)
            {
                this.moAddUnitChange = UnitManager.UnitChange(moAddCond.AddValue.ValueType);
            }
            else
            {
                // Passing null clears both fields, which makes DisplayCalcurator fall back to the
                // single-value dialog of the base class.
                this.moAddUnitChange = null;
            }
        }

        protected override void DisplayCalcurator()
        {
            // 追加条件が入っていないと動かない
            if (moAddCond == null)
            {
                // Without an extra condition the base dialog runs and nothing below touches the
                // extra value or the converter.
                base.DisplayCalcurator();
                return;
            }

            CalculatorCond cccTarget = this.CalculatorCond; // メイン

            // 追加条件を変換して、CalculatorCond に詰める
            CalculatorCond cccAdd = new CalculatorCond();
            // 追加値の数値編集
            int iAddLength = this.moAddUnitChange.CalcDigit(moAddCond.AddValue.Digit);
            // 追加項目名の取得
            if (String.IsNullOrEmpty(this.moAddCond.AddValueResKey))
            {
                // An empty or null key gives an empty title rather than a resource lookup.
                cccAdd.Title = "";
            }
            else
            {
                cccAdd.Title = SysCond.MultiLanguage.ResManager.GetString(this.moAddCond.AddValueResKey);
            }
            // 単位
            cccAdd.Unit = this.moAddUnitChange.UnitString;
            // 最大値
            cccAdd.MaxValue = this.moAddUnitChange.ToSystem(this.moAddCond.AddValue.Max, iAddLength);
            // 最小値
            cccAdd.MinValue = this.moAddUnitChange.ToSystem(this.moAddCond.AddValue.Min, iAddLength);
            // 値（桁軸を合わせる）
            cccAdd.Digit = iAddLength;
            // Max, Min and the value all go through ToSystem with the same digit count iAddLength,
            // so the dialog shows them at the precision the converter reports for the extra
            // value's unit.
            cccAdd.Value = this.moAddUnitChange.ToSystem(this.moAddCond.AddValue.Data, iAddLength);

            cccAdd.IsDms = this.moAddUnitChange.IsDms;

            // 2DoublesGreaterEqual   CalculatorCond2GE
            CalculatorCond2 ccAdditional;
            // Only E_GreaterEqual selects CalculatorCond2GE; every other compare value gets a
            // plain CalculatorCond2.
            if (this.moAddCond.Compare == ContAnaNom.E_Compare.E_GreaterEqual)
            {
                ccAdditional = new CalculatorCond2GE();
            }
            else
            {
                ccAdditional = new CalculatorCond2();
            }

            // メインタイトル
            ccAdditional.MainTitle = SysCond.MultiLanguage.ResManager.GetString(this.moAddCond.MainResKey);
            // FocusAt decides which dialog slot holds the main value: E_Up puts it in slot 1,
            // anything else in slot 2, with the extra value in the other slot.
            if (this.moAddCond.FocusAt == ContAnaNom.E_FocusControl.E_Up)
            {
                ccAdditional.FocusPosition = 1;
                // Every field is copied one by one rather than sharing the object, so a new field
                // added to CalculatorCond must be copied here and in the mirrored else branch.
                ccAdditional.TargetCalculatorCond1.Digit = cccTarget.Digit;
                ccAdditional.TargetCalculatorCond1.IsDms = cccTarget.IsDms;
                ccAdditional.TargetCalculatorCond1.MaxValue = cccTarget.MaxValue;
                ccAdditional.TargetCalculatorCond1.MinValue = cccTarget.MinValue;
                ccAdditional.TargetCalculatorCond1.Title = cccTarget.Title;
                ccAdditional.TargetCalculatorCond1.Unit = cccTarget.Unit;
                ccAdditional.TargetCalculatorCond1.Value = cccTarget.Value;

                ccAdditional.TargetCalculatorCond2.Digit = cccAdd.Digit;
                ccAdditional.TargetCalculatorCond2.IsDms = cccAdd.IsDms;
                ccAdditional.TargetCalculatorCond2.MaxValue = cccAdd.MaxValue;
                ccAdditional.TargetCalculatorCond2.MinValue = cccAdd.MinValue;
                ccAdditional.TargetCalculatorCond2.Title = cccAdd.Title;
                ccAdditional.TargetCalculatorCond2.Unit = cccAdd.Unit;
                ccAdditional.TargetCalculatorCond2.Value = cccAdd.Value;
            }
            else
            {
                ccAdditional.FocusPosition = 2;
                ccAdditional.TargetCalculatorCond2.Digit = cccTarget.Digit;
                ccAdditional.TargetCalculatorCond2.IsDms = cccTarget.IsDms;
                ccAdditional.TargetCalculatorCond2.MaxValue = cccTarget.MaxValue;
                ccAdditional.TargetCalculatorCond2.MinValue = cccTarget.MinValue;
                ccAdditional.TargetCalculatorCond2.Title = cccTarget.Title;
                ccAdditional.TargetCalculatorCond2.Unit = cccTarget.Unit;
                ccAdditional.TargetCalculatorCond2.Value = cccTarget.Value;

                ccAdditional.TargetCalculatorCond1.Digit = cccAdd.Digit;
                ccAdditional.TargetCalculatorCond1.IsDms = cccAdd.IsDms;
                ccAdditional.TargetCalculatorCond1.MaxValue = cccAdd.MaxValue;
                ccAdditional.TargetCalculatorCond1.MinValue = cccAdd.MinValue;
                ccAdditional.TargetCalculatorCond1.Title = cccAdd.Title;
                ccAdditional.TargetCalculatorCond1.Unit = cccAdd.Unit;
                ccAdditional.TargetCalculatorCond1.Value = cccAdd.Value;
            }

            // The dialog's results are read afterwards from FormCalculator2.Value1 and Value2,
            // which match slots 1 and 2.
            if (FormCalculator2.ShowCaluculator(ccAdditional) == DialogResult.OK)
            {
                if (this.moAddCond.FocusAt == ContAnaNom.E_FocusControl.E_Up)
                {
                    // With E_Up the main value sits in slot 1, so Value1 is the main result.
                    double dResultTarget = FormCalculator2.Value1;
                    // The main value is converted with the base converter and its own digit
                    // count.
                    dResultTarget = UnitChange.FromSystem(dResultTarget, cccTarget.Digit); // 変換処理
                    this.CheckDouble.Data = dResultTarget;
                    // 追加値
                    double dResultAdd = FormCalculator2.Value2;
                    // The extra value is converted back with its own converter and the digit count
                    // computed before the dialog, and is written into the ICheckDouble held by the
                    // condition, so the object passed to the condition's constructor sees the new
                    // data.
                    dResultAdd = this.moAddUnitChange.FromSystem(dResultAdd, iAddLength); // 変換処理
                    this.moAddCond.AddValue.Data = dResultAdd;
                }
                else
                {
                    // Here the slots are swapped, so Value2 is the main result and Value1 is the
                    // extra one.
                    double dResultTarget = FormCalculator2.Value2;
                    dResultTarget = UnitChange.FromSystem(dResultTarget, cccTarget.Digit); // 変換処理
                    this.CheckDouble.Data = dResultTarget;
                    // 追加値
                    double dResultAdd = FormCalculator2.Value1;
                    dResultAdd = this.moAddUnitChange.FromSystem(dResultAdd, iAddLength); // 変換処理
                    this.moAddCond.AddValue.Data = dResultAdd;
                }

                // The cell is redrawn only on OK; on cancel neither value is changed.
                this.DisplayValue();
            }
            // データの変更があったもののフラグをたてる
            this.Dgv.NotifyCurrentCellDirty(true);
        }
    }

    /// <summary>
    /// 2つの double 値用の入力条件
    /// </summary>
    class InputDoubleCalcCond
    {
        /// <summary>
        /// All fields are set only in the constructor and have no setters, though the object behind
        /// AddValue is still written to by GV2DoublesInput.
        /// </summary>
        private string msMainResKey;
        private string msAddValueResKey;
        private ICheckDouble moAddValue;
        private ContAnaNom.E_Compare meCompare;
        private ContAnaNom.E_FocusControl meFocusAt;

        /// <summary>
        /// 条件クラス
        /// </summary>
        /// <param name="sMainResKey">メインのタイトルリソースキー</param>
        /// <param name="sAddValueResKey">追加値のタイトルリソースキー</param>
        /// <param name="oAddValue">追加入力値のカーソル</param>
        /// <param name="eCompare">カーソル値との比較方法</param>
        /// <param name="eFocusAt">最初にフォーカスを持つ入力値</param>
        internal InputDoubleCalcCond(string sMainResKey, string sAddValueResKey, ICheckDouble oAddValue, ContAnaNom.E_Compare eCompare, ContAnaNom.E_FocusControl eFocusAt)
        {
            this.msAddValueResKey = sAddValueResKey;
            this.msMainResKey = sMainResKey;
            this.moAddValue = oAddValue;
            this.meCompare = eCompare;
            this.meFocusAt = eFocusAt;
        }

        #region getters
        /// <summary>
        /// メインのタイトルリソースキー
        /// </summary>
        public string MainResKey
        {
            get
            {
                return this.msMainResKey;
            }
        }

        /// <summary>
        /// 追加値のタイトルリソースキー
        /// </summary>
        public string AddValueResKey
        {
            get
            {
                return this.msAddValueResKey;
            }
        }

        /// <summary>
        /// 追加入力値のカーソル
        /// </summary>
        public ICheckDouble AddValue
        {
            get
            {
                return this.moAddValue;
            }
        }

        /// <summary>
        /// カーソル値との比較方法
        /// </summary>
        public ContAnaNom.E_Compare Compare
        {
            get
            {
                // Read only to choose between CalculatorCond2GE and CalculatorCond2.
                return this.meCompare;
            }
        }

        /// <summary>
        /// 最初にフォーカスを持つ入力値
        /// </summary>
        public ContAnaNom.E_FocusControl FocusAt
        {
            get
            {
                // Read both before the dialog, to place the values, and after it, to read them
                // back; because the field never changes, both reads agree.
                return this.meFocusAt;
            }
        }
        #endregion
    }
}
