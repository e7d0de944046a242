/*
 * Shows one row of a collation condition: a symbol label, the actual value, an absolute-value
 * check box, a nominal input, the deviation, a tolerance drop-down and an over-quantity label.
 * InitData binds a ParameterValue, fills the drop-down from the active document's tolerance
 * conditions, restores the stored selection, then calls DisplayValue and DisplaySettings. The
 * event handlers write the user's choices back into the parameter's CalcCollationCond and refresh
 * the derived labels. DisplaySettings resets visibility and enabled state, then hides controls
 * according to the summarized collation type. InitData must run before user interaction, because
 * every handler reads moParameter.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.Document.Manager;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary> 照合条件(シンボル)の表示を行うコントロール </summary>
    public partial class CtlCalcCollationCondIndex : CtlCalcCollationBase
    {
        #region Member

        /// <summary>
        /// 外部から引き渡されたパラメータ
        /// </summary>
        private ParameterValue moParameter = null;

        /// <summary>
        /// 連続解析オプション条件
        /// </summary>
        private ContAnaOptionCond moOptionCond = null;

        /// <summary>
        /// 許容差条件
        /// </summary>
        private ToleranceCond moToleranceCond = null;

        /// <summary>
        /// ComboBoxの初期化が行われたかどうか
        /// </summary>
        private bool mtComboBoxInitialized = false;

        #endregion

        #region Constructor

        /// <summary>
        /// 照合条件表示のコンストラクタ。
        /// </summary>
        public CtlCalcCollationCondIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region Method

        /// <summary>
        /// コントロールの初期化を行う。
        /// </summary>
        /// <param name="oParameter">連続解析パラメータ</param>
        public override void InitData(ParameterValue oParameter)
        {
            moParameter = oParameter;
            // The tolerance list comes from the active document's option condition, not from the
            // parameter; the parameter only filters it in GetToleranceList.
            moOptionCond = DocumentManager.ActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            moToleranceCond = moOptionCond.ToleranceCond;

            // Cleared so that the SelectedIndexChanged events raised while the items are cleared,
            // refilled and selected do not overwrite the stored CollationIndex.
            mtComboBoxInitialized = false;

            // プルダウンリスト(シンボル)の初期化
            cboIndex.Items.Clear();

            // Toleranceの中から、解析対象のものだけを抽出する
            foreach (Tolerance oTolerance in moToleranceCond.GetToleranceList(oParameter))
            {
                // Toleranceクラスにシンボル単位を初期化する
                oTolerance.LengthType = oParameter.ToleranceLengthType;

                // コンボボックスにシンボルを登録
                cboIndex.Items.Add(oTolerance.DisplayWord);
            }

            // 設定値の位置を選択 (前回の設定値を引き継ぐためにフラグで挟む)
            int nSymbolIndex = moParameter.CalcCollationCond.CollationIndex;

            // 若干の切換時に、Indexが範囲外になってしまう場合に対応する処理(応急対応)
            if (cboIndex.Items.Count <= nSymbolIndex)
            {
                // Clamps to the last item. For example, a stored index of 5 with 3 items becomes
                // 2. With no items it becomes -1, which leaves the drop-down with no selection.
                nSymbolIndex = cboIndex.Items.Count - 1;
            }

            // The flag is still false here, so the handler returns early. The clamped value is
            // shown but not written back to CollationIndex, and DisplaySettings has not run yet.
            cboIndex.SelectedIndex = nSymbolIndex;
            // From here on, each selection change by the user is stored in the parameter.
            mtComboBoxInitialized = true;

            // 画面にシンボルを表示
            lblSymbol.ResKey = oParameter.ResKey;

            lblActual.Text = oParameter.ActualToSystemStringUnit;

            // Binds the nominal input to the parameter's CheckNominal value. The call to
            // txtNominal.DisplayValue in DisplayValue shows that value.
            txtNominal.InitData(oParameter.CalcCollationCond.CheckNominal);

            lblDeviation.Text = oParameter.DeviationToSystemStringUnit;
            
            lblOverQuantity.Text = oParameter.OverQuantityUnit;


            // 有効な値を表示
            DisplayValue();

            // コントロールの表示を制御
            DisplaySettings();
        }

        /// <summary>
        /// 照合キーの設定値により値の設定や入力可否、表示の設定
        /// </summary>
        private void DisplaySettings()
        {
            // 全ての表示設定を初期化
            this.DisplayAllVisbled();

            // 全ての表示を有効化
            this.DisplayAllEnabled();

            //ラベル初期化(他のタイミングでの値が残るのを防ぐ)
            this.lblDeviation.Text = this.moParameter.DeviationToSystemStringUnit;

            // With OnlyDeviationOutput, the drop-down and over-quantity label are hidden. With
            // GeneralTolerance, everything stays shown and the limits are recomputed. With
            // UpperLower, everything stays shown. Any other type hides everything except the
            // symbol and the actual value.
            switch (moParameter.OutputCond.SummarizedCollationType)
            {
                case E_CollationType.OnlyDeviationOutput:
                    // 測定値のみ
                    cboIndex.Visible = false;
                    lblOverQuantity.Visible = false;
                    break;
                case E_CollationType.GeneralTolerance:
                    // 常用公差
                    moParameter.InitUpperLowerLimit();
                    break;
                case E_CollationType.UpperLower:
                    // 上下限
                    break;
                default:
                    chkNominal.Visible = false;
                    txtNominal.Visible = false;
                    lblDeviation.Visible = false;
                    cboIndex.Visible = false;
                    lblOverQuantity.Visible = false;
                    break;
            }

            // 除外サンプルの単位設定
            lblOverQuantity.Text = moParameter.OverQuantityUnit;
        }

        /// <summary>
        /// 全ての表示を可とする
        /// </summary>
        private void DisplayAllVisbled()
        {
            // Unlike the other controls, the actual value is shown only when CalcFlg is set.
            lblActual.Visible = moParameter.CalcFlg;
            chkNominal.Visible = true;
            txtNominal.Visible = true;
            lblDeviation.Visible = true;
            cboIndex.Visible = true;
            lblOverQuantity.Visible = true;
        }
        
        /// <summary>
        /// 全ての表示を有効化
        /// </summary>
        private void DisplayAllEnabled()
        {
            lblActual.Enabled = true;
            chkNominal.Enabled = true;
            txtNominal.Enabled = true;
            lblDeviation.Enabled = true;
            cboIndex.Enabled = true;
            lblOverQuantity.Enabled = true;
        }

        /// <summary>
        /// 有効な値を表示。
        /// </summary>
        public override void DisplayValue()
        {
            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // handler's own call back into this method therefore assigns the same value and does
            // not recurse.
            this.chkNominal.Checked = this.moParameter.CalcCollationCond.IsAbs;
            this.txtNominal.DisplayValue();
        }

        /// <summary>
        /// 再表示する直前の処理。（コントロールリソース変更時）
        /// </summary>
        public override void BeforeREDisplay()
        {
            this.DisplaySettings();
        }

        /// <summary>
        /// 絶対値指定が変更された時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void chkNominal_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the absolute-value choice first, so that the deviation and over-quantity text
            // read below reflect it.
            this.moParameter.CalcCollationCond.IsAbs = this.chkNominal.Checked;

            this.DisplayValue();

            // Reuses the nominal-change refresh, because the deviation and over-quantity labels
            // depend on the absolute-value setting.
            this.OverQuantityTextChanged(sender, e);
        }

        /// <summary>
        /// 照合条件。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void OverQuantityTextChanged(object sender, EventArgs e)
        {
            // Under general tolerance, DisplaySettings calls InitUpperLowerLimit, so the limits
            // are refreshed before the deviation is read again.
            if (this.moParameter.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance)
            {
                this.DisplaySettings();
            }

            // Re-read for every collation type. DisplaySettings, which also sets this label, only
            // runs under general tolerance here.
            this.lblDeviation.Text = this.moParameter.DeviationToSystemStringUnit;

            this.lblOverQuantity.Text = this.moParameter.OverQuantityUnit;
        }

        /// <summary>
        /// インデックス情報格納。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void cboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the events raised while InitData rebuilds the list.
            if (!this.mtComboBoxInitialized)
            {
                return;
            }

            moParameter.CalcCollationCond.CollationIndex = this.cboIndex.SelectedIndex;

            // Under general tolerance, the refresh runs InitUpperLowerLimit again after the stored
            // index has changed.
            if (this.moParameter.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance)
            {
                this.DisplaySettings();
            }
        }
        #endregion
    }
}
