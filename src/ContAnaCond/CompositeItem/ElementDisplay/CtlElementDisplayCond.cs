/*
 * A condition panel that combines an element-label input, a display-condition-array editor and an
 * error-band condition editor, and can also open a QDas output-setting dialog. Each InitData
 * overload passes its three shared arguments to the matching child controls. The four-argument
 * overloads also decide whether the output-setting group is shown and copy the given entries into
 * one of two private dictionaries, after clearing both. The button handler reads whichever
 * dictionary is filled into a dialog and writes the edits back to it only when the dialog returns
 * OK. ApplyData does nothing here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay.ElementDisplayCompositeData.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay
{
    /// <summary>
    /// 要素表示条件入力コンポーネント
    /// </summary>
    public partial class CtlElementDisplayCond : CondPanelBase
    {
        /// <summary>
        /// Output items from the E_ParameterType overload of InitData; the button handler edits
        /// these when moCollationDictionary is empty.
        /// </summary>
        private Dictionary<E_ParameterType, ParameterValue> moDictionary = new Dictionary<E_ParameterType, ParameterValue>();
        /// <summary>
        /// Output items from the E_ParameterCollationType overload; when this is non-empty, the
        /// button handler edits it instead of moDictionary.
        /// </summary>
        private Dictionary<E_ParameterCollationType, ParameterCollationValue> moCollationDictionary = new Dictionary<E_ParameterCollationType, ParameterCollationValue>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlElementDisplayCond()
        {
            // Builds the child controls. The output-setting group starts hidden until a
            // four-argument InitData shows it.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oLabel">要素ラベル</param>
        /// <param name="oDisplayCondArray">要素表示条件配列</param>
        /// <param name="oErrorBandCond">ER-Band計算条件</param>
        public void InitData(ICheckString oLabel, DisplayCondArray oDisplayCondArray, ErrorBandCond oErrorBandCond)
        {
            // 要素ラベル
            this.ctlElementLabelName.InitData(oLabel);

            // 要素表示条件配列
            this.ctlDisplayCondArray.InitData(oDisplayCondArray);

            // ER・ER+-Band計算条件
            this.ctlErrorBandCond.InitData(oErrorBandCond);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oLabel">要素ラベル</param>
        /// <param name="oDisplayCondArray">要素表示条件配列</param>
        /// <param name="oErrorBandCond">ER-Band計算条件</param>
        /// <param name="oDic">E_ParameterType単体出力項目</param>
        public void InitData(ICheckString oLabel, DisplayCondArray oDisplayCondArray, ErrorBandCond oErrorBandCond, Dictionary<E_ParameterType, ParameterValue> oDic)
        {
            // 要素ラベル、要素表示条件配列、ER・ER+-Band計算条件
            InitData(oLabel, oDisplayCondArray, oErrorBandCond);

            // The group is shown only when option TD_014 is enabled and oDic has at least one
            // entry. oDic must not be null, because the loop below reads it even when the option
            // is off.
            if (!OptionManager.IsCommon(E_Option_Common.TD_014))
            {
                // TD-014オプション無効
                this.grpQDasTypeOutputSetting.Visible = false;
            }
            else if (0 < oDic.Count)
            {
                // ﾊﾟﾗﾒｰﾀがあれば表示
                this.grpQDasTypeOutputSetting.Visible = true;
            }
            else
            {
                // なければ表示しない
                this.grpQDasTypeOutputSetting.Visible = false;
            }

            // Both dictionaries are cleared so the button handler sees only this call's entries.
            // For example, an earlier collation call followed by this one leaves
            // moCollationDictionary empty, so the handler edits moDictionary.
            moDictionary.Clear();
            moCollationDictionary.Clear();

            // 出力項目をセット
            foreach (KeyValuePair<E_ParameterType, ParameterValue> keyValuePair in oDic)
            {
                // Entries are copied into the field's own dictionary. Later edits made through the
                // dialog change moDictionary, not the caller's dictionary object.
                moDictionary[keyValuePair.Key] = keyValuePair.Value;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oLabel">要素ラベル</param>
        /// <param name="oDisplayCondArray">要素表示条件配列</param>
        /// <param name="oErrorBandCond">ER-Band計算条件</param>
        /// <param name="oDic">E_ParameterCollationType単体出力項目</param>
        public void InitData(ICheckString oLabel, DisplayCondArray oDisplayCondArray, ErrorBandCond oErrorBandCond, Dictionary<E_ParameterCollationType, ParameterCollationValue> oDic)
        {
            // 要素ラベル、要素表示条件配列、ER・ER+-Band計算条件
            InitData(oLabel, oDisplayCondArray, oErrorBandCond);

            // Uses the same visibility rule as the E_ParameterType overload: option TD_014 must be
            // enabled and oDic must have at least one entry.
            if (!OptionManager.IsCommon(E_Option_Common.TD_014))
            {
                // TD-014オプション無効
                this.grpQDasTypeOutputSetting.Visible = false;
            }
            else if (0 < oDic.Count)
            {
                // ﾊﾟﾗﾒｰﾀがあれば表示
                this.grpQDasTypeOutputSetting.Visible = true;
            }
            else
            {
                // なければ表示しない
                this.grpQDasTypeOutputSetting.Visible = false;
            }

            // Clearing moDictionary here means that after this call the handler picks the
            // collation branch if oDic had entries. If oDic was empty, the handler falls back to
            // the now-empty moDictionary.
            moDictionary.Clear();
            moCollationDictionary.Clear();

            // 出力項目をセット
            foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> keyValuePair in oDic)
            {
                // A duplicate key can't occur from a source dictionary, so the indexer simply
                // copies each entry.
                moCollationDictionary[keyValuePair.Key] = keyValuePair.Value;
            }
        }

        /// <summary>
        /// 表示条件配列条件の有効設定
        /// </summary>
        /// <param name="oEnableCondArray">表示条件配列条件(有効状態格納用)</param>
        /// <remarks>true：有効 false：無効</remarks>
        public void DisplayCondEnabledSettings(DisplayCondArray oEnableCondArray)
        {
            // 要素表示条件配列
            this.ctlDisplayCondArray.EnabledSettings(oEnableCondArray);
        }

        /// <summary>
        /// 要素ラベルの有効設定
        /// </summary>
        /// <param name="tFlag">true:有効, false:無効</param>
        public void LabelEnabledSettings(bool tFlag)
        {
            // 要素ラベル
            this.ctlElementLabelName.Enabled = tFlag;
        }

        /// <summary>
        /// ﾃﾞｰﾀ反映
        /// </summary>
        public override void ApplyData()
        {
            // 各コンポーネントのデータ反映は個別条件フォームにあるので、ここではなにもしない
        }

        /// <summary>
        /// QDas出力設定押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnQDasTypeOutputSetting_Click(object sender, System.EventArgs e)
        {
            // The form and the panel are both disposed when the handler ends, whether or not the
            // user pressed OK.
            using (FrmQDasOutputSetting frmQDasOutputSetting = new FrmQDasOutputSetting())
            {
                using (CtlQDasOutputSettingPanel ctlQDasOutputSettingPanel = new CtlQDasOutputSettingPanel())
                {
                    // An empty collation dictionary is what selects the plain-parameter path. The
                    // same test is repeated after the dialog, so data is read back into the same
                    // dictionary it came from.
                    if (0 == moCollationDictionary.Count)
                    {
                        ctlQDasOutputSettingPanel.InitData(moDictionary);
                    }
                    else
                    {
                        ctlQDasOutputSettingPanel.InitData(moCollationDictionary);
                    }

                    // Fowmへの出力項目パネルセット
                    frmQDasOutputSetting.InitData(ctlQDasOutputSettingPanel);

                    // 出力項目設定画面を開く
                    if (System.Windows.Forms.DialogResult.OK == frmQDasOutputSetting.ShowDialog())
                    {
                        if (0 == moCollationDictionary.Count)
                        {
                            // The panel writes the edited values back into moDictionary only on
                            // OK. Any other result leaves both dictionaries as they were.
                            ctlQDasOutputSettingPanel.GetData(moDictionary);
                        }
                        else
                        {
                            // Gets the collation-type results through the panel's own collation
                            // method, which pairs with InitData(moCollationDictionary) above.
                            ctlQDasOutputSettingPanel.GetCollationData(moCollationDictionary);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose call, not during finalization.
            // The base class then releases the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
