/*
 * Shows one parameter's row in a collation table: symbol, actual value, an absolute-value check
 * box, a nominal input, deviation, a tolerance selector and an over-quantity label. InitData must
 * run first; it stores the parameter and the active document's tolerance conditions, fills the
 * combo box from the tolerance list, then calls DisplayValue and DisplaySettings. The event
 * handlers write the user's choice back into the parameter's CalcCollationCond and refresh the
 * labels from the parameter's own string properties. For the general-tolerance collation type they
 * also rerun DisplaySettings so the upper and lower limits are recomputed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary> 実測値(レイアウト専用) コントロール </summary>
    public partial class CtlCalcCollationCondIndex0Fixed : CtlCalcCollationBase
    {
        private ParameterValue moParameter;
        private ContAnaOptionCond moOptionCond;
        private ToleranceCond moToleranceCond;
        /// <summary>
        /// Kept false while InitData refills and selects the combo box, so
        /// cboIndex_SelectedIndexChanged ignores that selection and does not overwrite the stored
        /// CollationIndex.
        /// </summary>
        private bool mtComboBoxInitialized;

        /// <summary> Initializes a new instance of the <see cref="CtlCalcCollationCondIndex0Fixed"/> class. </summary>
        public CtlCalcCollationCondIndex0Fixed()
        {
            this.InitializeComponent();
        }

        /// <summary>初期データ処理</summary>
        /// <param name="oParameter">パラメータクラス</param>
        public override void InitData(ParameterValue oParameter)
        {
            // パラメータクラス
            this.moParameter = oParameter;
            // The tolerance conditions come from the currently active document, not from the
            // parameter passed in.
            this.moOptionCond = Document.Manager.DocumentManager.ActiveDocument.Document.ContAnaOptionCond as Brasanor.Selrazo.Tims.ContAna.ContAnaOption.ContAnaOptionCond;
            this.moToleranceCond = moOptionCond.ToleranceCond;
            this.mtComboBoxInitialized = false;

            // コンボボックスの初期設定
            this.cboIndex.Items.Clear();
            IEnumerable<Tolerance> oToleranceList = this.moToleranceCond.GetToleranceList(oParameter);
            foreach (Tolerance oTolerance in oToleranceList)
            {
                // The parameter's length type is applied to each tolerance before its DisplayWord
                // is read into the combo box.
                oTolerance.LengthType = oParameter.ToleranceLengthType;
                this.cboIndex.Items.Add(oTolerance.DisplayWord);
            }

            // コンボボックス初期値選択
            int iToleranceIndex = this.moParameter.CalcCollationCond.CollationIndex;
            // A stored index past the end is clamped to the last item; for example, 5 items with a
            // stored index of 7 gives 4. With no items the index becomes -1, which leaves nothing
            // selected.
            if (this.cboIndex.Items.Count <= iToleranceIndex)
            {
                iToleranceIndex = this.cboIndex.Items.Count - 1;
            }
            // This raises SelectedIndexChanged, which returns early because the flag is still
            // false, so a clamped index is not written back to CollationIndex here.
            this.cboIndex.SelectedIndex = iToleranceIndex;
            this.mtComboBoxInitialized = true;

            // 初期値表示

            // label 系列
            this.lblSymbol.ResKey = oParameter.ResKey;
            this.lblActual.Text = oParameter.ActualToSystemStringUnit;

            this.txtNominal.InitData(oParameter.CalcCollationCond.CheckNominal);
            this.lblDeviation.Text = oParameter.DeviationToSystemStringUnit;
            this.lblOverQuantity.Text = oParameter.OverQuantityUnit;

            // 値表示、表示状態設定
            this.DisplayValue();
            // DisplaySettings rewrites the deviation and over-quantity labels set just above, and
            // for general tolerance recomputes the limits first.
            this.DisplaySettings();
        }

        /// <summary>
        /// コントロール表示状態設定
        /// </summary>
        private void DisplaySettings()
        {
            // Visibility and Enabled are reset to their defaults on every call before the switch
            // hides anything, so repeated calls from the event handlers start from the same
            // baseline.
            this.DisplayAllVisbled();
            this.DisplayAllEnabled();
            // リソースのserializeタイミング
            this.lblDeviation.Text = this.moParameter.DeviationToSystemStringUnit;

            // OnlyDeviationOutput hides the tolerance selector and over-quantity; GeneralTolerance
            // keeps every control and recomputes the limits; UpperLower keeps the defaults; any
            // other type leaves only the symbol and the actual value.
            switch (this.moParameter.OutputCond.SummarizedCollationType)
            {
                case E_CollationType.OnlyDeviationOutput:
                    this.cboIndex.Visible = false;
                    this.lblOverQuantity.Visible = false;
                    break;
                    
                case E_CollationType.GeneralTolerance:
                    // 一般公差に沿って、上限値と下限値を決める
                    // ロジックは帳票出力の仕様
                    this.moParameter.InitUpperLowerLimit();
                    break;
                    
                case E_CollationType.UpperLower:
                    break;

                default:
                    this.chkNominal.Visible = false;
                    this.txtNominal.Visible = false;
                    this.lblDeviation.Visible = false;
                    this.cboIndex.Visible = false;
                    this.lblOverQuantity.Visible = false;
                    break;
            }
            // Read after the switch, so for general tolerance it reflects the limits just
            // recomputed.
            this.lblOverQuantity.Text = this.moParameter.OverQuantityUnit;
        }

        /// <summary>
        /// 全コントロールVisbled状態初期化
        /// </summary>
        private void DisplayAllVisbled()
        {
            // The actual value is shown only when CalcFlg is set; the switch never changes this
            // label.
            this.lblActual.Visible = moParameter.CalcFlg;
            this.chkNominal.Visible = true;
            this.txtNominal.Visible = true;
            this.lblDeviation.Visible = true;
            this.cboIndex.Visible = true;
            this.lblOverQuantity.Visible = true;
        }

        /// <summary>
        /// 全コントロールEnabled状態初期化
        /// </summary>
        private void DisplayAllEnabled()
        {
            this.lblActual.Enabled = true;
            // The check box and nominal input are disabled here and nothing in this class enables
            // them again, so they only display values.
            this.chkNominal.Enabled = false;
            this.txtNominal.Enabled = false;
            this.lblDeviation.Enabled = true;
            this.cboIndex.Enabled = true;
            this.lblOverQuantity.Enabled = true;
        }

        /// <summary>絶対値判定、比較値表示</summary>
        public override void DisplayValue()
        {
            // 絶対値判定
            this.chkNominal.Checked = this.moParameter.CalcCollationCond.IsAbs;
            // Refreshes the input from the CheckNominal value it was bound to in InitData.
            this.txtNominal.DisplayValue();

        }


        /// <summary>
        /// 表示更新（リソース変更通知による表示）
        /// </summary>
        public override void BeforeREDisplay()
        {
            this.DisplaySettings();
        }

        /// <summary>
        /// 絶対値check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNominal_CheckedChanged(object sender, EventArgs e)
        {
            // 絶対値判定
            this.moParameter.CalcCollationCond.IsAbs = this.chkNominal.Checked;
            // IsAbs is stored before the refresh; DisplayValue sets Checked to the same value, so
            // CheckedChanged is not raised again.
            this.DisplayValue();

            // Called last so the deviation and over-quantity labels are read after the new IsAbs
            // value is in place.
            OverQuantityTextChanged(sender, e);
        }

        /// <summary>
        /// 超過数量表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverQuantityTextChanged(object sender, EventArgs e)
        {
            // Also reached from txtNominal.TextChanged, so editing the nominal value refreshes
            // limits and labels.
            if (E_CollationType.GeneralTolerance == moParameter.OutputCond.SummarizedCollationType)
            {
                //一般公差測定の場合はここでも上限値と下限値の計算を行う。
                this.DisplaySettings();
            }

            // 超過数量表示
            this.lblDeviation.Text = this.moParameter.DeviationToSystemStringUnit;
            this.lblOverQuantity.Text = this.moParameter.OverQuantityUnit;
        }

        /// <summary>
        /// 公差種類change
        /// </summary>
        private void cboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コンボボックス現在値選択済み
            if (!this.mtComboBoxInitialized)
            {
                return;
            }
            // The index is stored before the refresh so recomputed limits use the new tolerance;
            // for other collation types only the index is stored and no label is refreshed.
            this.moParameter.CalcCollationCond.CollationIndex = this.cboIndex.SelectedIndex;
            if (E_CollationType.GeneralTolerance == moParameter.OutputCond.SummarizedCollationType)
            {
                this.DisplaySettings();
            }
        }
    }
}
