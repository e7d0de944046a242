/*
 * Shows a dialog with 40 numbered coefficient fields and passes a cloned `AsphereCoefficientCond`
 * through it. Call `InitData` first: it clones the caller's object and loads field 01 from
 * `PrimaryCoefficient` and fields 02–40 from `CoefficientList`. It then enables only as many
 * fields as `ItemCount` allows. When the dialog applies, `ApplyData` validates the clone and
 * focuses the field that failed. `GetData` copies the clone back into the caller's object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ExponentialInput;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    /// <summary>
    /// 非球面係数入力
    /// </summary>
    public partial class FrmAsphereCoefficientInput : FormCondSetButtonBase
    {
        #region #---field---

        // 最小設定件数
        private const int ItemMin = 2;

        // 最大設定項目数
        private const int ItemMax = 40;

        // 非球面係数の入力値を持つ
        private AsphereCoefficientCond moAsphereCoefficientCond;

        // 39個の入力部品
        private List<CtlExponentialInputStringLabel> moInputControlList;

        #endregion

        #region #---constructor---

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmAsphereCoefficientInput()
        {
            // Must run before the list is built, because the control fields it reads are created
            // in `InitializeComponent`.
            InitializeComponent();

            // 39個の入力部品をListに登録
            // 一番目は入力不可項目のため省略する
            this.moInputControlList = new List<CtlExponentialInputStringLabel>();
            // List index i holds the control numbered i+2, so index 0 is control 02. Control 01 is
            // kept out because it is always enabled and is fed from `PrimaryCoefficient` instead.
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput02);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput03);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput04);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput05);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput06);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput07);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput08);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput09);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput10);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput11);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput12);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput13);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput14);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput15);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput16);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput17);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput18);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput19);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput20);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput21);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput22);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput23);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput24);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput25);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput26);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput27);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput28);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput29);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput30);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput31);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput32);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput33);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput34);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput35);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput36);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput37);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput38);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput39);
            this.moInputControlList.Add(this.ctlAsphereCoefficientInput40);

            // nを設定
            this.ctlAsphereCoefficientInput01.LabelText = 1.ToString();
            // The loop runs ItemMax - ItemMin + 1 = 39 times, so the labels run from "2" at index
            // 0 to "40" at index 38, matching the list's control numbering.
            for (int i = 0; i < ItemMax - ItemMin + 1; i++)
            {
                this.moInputControlList[i].LabelText = (ItemMin + i).ToString();
            }
        }

        #endregion

        #region #---method---

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(AsphereCoefficientCond obj)
        {
            // Working on a clone keeps the caller's object untouched until `GetData` copies values
            // back. `GetData` and `ApplyData` both use this field, so `InitData` must have been
            // called before either.
            this.moAsphereCoefficientCond = (AsphereCoefficientCond)obj.Clone();

            // 入力項目数に応じてフォームを有効化
            this.ctlAsphereCoefficientInput01.Enabled = true;

            // コーヘェシェント01を表示
            this.ctlAsphereCoefficientInput01.InitData
                (this.moAsphereCoefficientCond.PrimaryCoefficient.CheckCoefficient);

            // Every one of the 39 list controls is loaded and disabled first. `CoefficientList`
            // therefore needs at least 39 entries, even when `ItemCount` is small.
            for (int i = 0; i < (ItemMax - ItemMin + 1); i++)
            {
                this.moInputControlList[i].Enabled = false;
                this.moInputControlList[i].InitData
                    (this.moAsphereCoefficientCond.CoefficientList[i].CheckCoefficient);
            }

            // `ItemCount` counts field 01, so only `ItemCount` - 1 list controls are re-enabled.
            // For example, `ItemCount` 5 enables indices 0–3, which are the fields labelled 2 to
            // 5. With `ItemCount` 0 or 1 the loop does not run, and only field 01 stays enabled.
            for (int i = 0; i < (this.moAsphereCoefficientCond.ItemCount - 1); i++)
            {
                this.moInputControlList[i].Enabled = true;
            }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="obj"></param>
        public void GetData(AsphereCoefficientCond obj)
        {
            // 参照による値引き渡しを防ぐ
            obj.Copy(this.moAsphereCoefficientCond);
        }

        #endregion

        #region #---override---

        /// <summary>
        /// 入力値をチェックする
        /// </summary>
        protected override void ApplyData()
        {
            try
            {
                // `CheckData` runs on the clone, so the values checked are the ones `GetData`
                // would later copy out.
                this.moAsphereCoefficientCond.CheckData();
            }
            catch (TimsErrorException ex)
            {
                // The failing item's position arrives as text in `AdditionalMessage`.
                string itemStr = ((TimsException)ex).AdditionalMessage;

                int item = Int32.Parse(itemStr);
                // The parsed number is used directly as a list index. Item 0 focuses control 02,
                // labelled "2", not control 01.
                this.moInputControlList[item].Focus();

                // The original error is wrapped under code "E0126000". Rethrowing means the error
                // leaves `ApplyData` instead of being swallowed, after focus has moved to the
                // failing field.
                throw new TimsErrorException("E0126000", ex);
            }
        }

        #endregion

        #region #---Disposeアイテムを使用しているリソースの後処理---

        /// <summary>
        /// アイテムを使用しているリソースの後処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's `components` container is disposed here. The base class handles
            // the rest of disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
