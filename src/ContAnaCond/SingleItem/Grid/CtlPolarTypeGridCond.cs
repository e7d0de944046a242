/*
 * Loads a polar grid condition object into checkboxes, line-style pickers and numeric inputs, and
 * keeps each input's Enabled state in step with the three display checkboxes, the emission flag
 * and the grid setting standard. InitData pushes every value into its control, then calls the
 * checkbox handlers directly with null arguments to recompute enabled states, and ends with
 * SetGridStandardType, whose settings override what the handlers left. Only the work-standard type
 * lets the pitch and section-count numbers be edited. Changing Enabled on the scale or separator
 * checkbox raises its EnabledChanged handler, which re-derives the inputs under it.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
    public partial class CtlPolarTypeGridCond : UserControl
    {
        /// <summary>
        /// グリッド種別
        /// 
        /// <para> Grid type  </para>
        /// </summary>
        private GridStandardCond.E_GridType meGridType;

        /// <summary>
        /// Copied from the loaded object in InitData and read by every handler; false until
        /// InitData runs.
        /// </summary>
        private Boolean mtIsEmission = false;

        /// <summary>
        /// グリッド種別
        /// 
        /// <para> Grid type  </para>
        /// </summary>
        private GridStandardCond.E_GridType GridType
        {
            get { return meGridType; }
            set { meGridType = value; }
        }

        /// <summary>
        /// グリッド設定基準が作業基準か
        /// </summary>
        private bool IsGridTypeWorkStandard
        {
            // Before the first SetGridStandardType call, GridType holds the enum's default value,
            // so this reflects that default, not the loaded type.
            get { return GridType == GridStandardCond.E_GridType.WorkStandard; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlPolarTypeGridCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PolarTypeGridCondデータをコントロールに読み込みます
        /// </summary>
        /// <param name="obj">PolarTypeGridCond</param>
        /// <param name="eGridType">グリッド種別（作業基準/製品）</param>
        public void InitData(PolarTypeGridCond obj, GridStandardCond.E_GridType eGridType)
        {
            // Emissionか
            mtIsEmission = obj.IsEmissionGrid;
            // Done before the values are loaded; with emission the scale checkbox stays disabled,
            // so its pitch and decimal inputs end up disabled through the Checked && Enabled rules
            // below.
            chkScaleDisplay.Enabled = !mtIsEmission; // EmissionのときはOFF固定

            // チェックボックス
            chkGridDisplay.InitData(obj.CheckGridDisplayFlag);
            chkSeparatorDisplay.InitData(obj.CheckSeparatorDisplayFlag);
            chkScaleDisplay.InitData(obj.CheckScaleDisplayFlag);

            // スタイル
            txtGridPitchColor.InitData(obj.GridLineStyle.CheckLineColor);
            // Grid-line and separator styles each feed a color, line type and width control in
            // their own table row.
            cboGridPitchLineType.InitData(obj.GridLineStyle.CheckLineType);
            cboGridPitchWidthComboBox.InitData(obj.GridLineStyle.CheckLineWidth);
            txtSectionCountColor.InitData(obj.SeparatorStyle.CheckLineColor);
            cboSectionCountLineType.InitData(obj.SeparatorStyle.CheckLineType);
            cboSectionCountWidthComboBox.InitData(obj.SeparatorStyle.CheckLineWidth);

            // 数値エリア
            txtGridPitchVertical.InitData(obj.CheckAnglePitch);
            // Vertical inputs sit in the column headed by the angle label and take angle values;
            // horizontal inputs sit under the second title and take radius values.
            txtGridPitchHorizontal.InitData(obj.CheckRadiusPitch);
            txtSectionCountVertical.InitData(obj.CheckAngleSectionCount);
            txtSectionCountHorizontal.InitData(obj.CheckRadiusSectionCount);
            txtScalePitchVertical.InitData(obj.CheckAngleScalePitch);
            txtScalePitchHorizontal.InitData(obj.CheckRadiusScalePitch);
            txtDecimalPlaceVertical.InitData(obj.CheckAngleDecimalPlace);
            txtDecimalPlaceHorizontal.InitData(obj.CheckRadiusDecimalPlace);

            // 各チェックボックスのChecked/EnabledChangedを再度読み込み
            chkGridDisplay_CheckedChanged(null, null);
            // These run while GridType still holds the previous type (or the default on first
            // load), so any work-standard-dependent result here may be stale; SetGridStandardType
            // afterwards sets the type and re-derives those inputs.
            chkScaleDisplay_CheckedChanged(null, null);
            chkScaleDisplay_EnabledChanged(null, null);
            chkSeparatorDisplay_CheckedChanged(null, null);
            chkSeparatorDisplay_EnabledChanged(null, null);

            // Check at last 
            SetGridStandardType(eGridType);
        }


        /// <summary>
        /// チェックボタン変更時に各コントロールの使用可否を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGridDisplay_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Outside the work standard the pitch inputs are left untouched here;
            // SetGridStandardType keeps them disabled for other types.
            if (IsGridTypeWorkStandard)
            {
                // With emission the scale checkbox cannot be ticked by the user, so only the grid
                // checkbox decides whether pitch values can be typed.
                if (mtIsEmission)
                {
                    //Emission時 目盛表示(常にOFF）にチェック入っていなくても値入力可（１録画内容のA角度・R長さ共にEmission0でEmission情報作られてしまうことへの対応）
                    txtGridPitchHorizontal.Enabled = chkGridDisplay.Checked;
                    txtGridPitchVertical.Enabled = chkGridDisplay.Checked;


                }
                else
                {
                    // 作業物基準のときは『グリッド表示』columnを触った時は『目盛表示』Columnも追従
                    txtGridPitchHorizontal.Enabled = chkGridDisplay.Checked || chkScaleDisplay.Checked;
                    // Example: grid off, scale on, no emission gives enabled pitch inputs, because
                    // scale numbers are laid out on the grid pitch.
                    txtGridPitchVertical.Enabled = chkGridDisplay.Checked || chkScaleDisplay.Checked;
                }

                // Outside emission the scale checkbox stays enabled here; in emission it stays
                // disabled.
                chkScaleDisplay.Enabled = mtIsEmission == false;
            }

            // Separator availability: with emission only the grid checkbox counts; otherwise
            // either grid or scale being checked enables it.
            if (mtIsEmission)
            {
                //Emission時 
                chkSeparatorDisplay.Enabled = chkGridDisplay.Checked;

            }
            else
            {
                // Changing Enabled here raises chkSeparatorDisplay_EnabledChanged when the value
                // actually flips, which updates the section-count and separator style inputs.
                chkSeparatorDisplay.Enabled = chkGridDisplay.Checked || chkScaleDisplay.Checked;
            }

            // Grid line style controls follow only the grid checkbox, whatever the grid type or
            // emission state.
            txtGridPitchColor.Enabled = chkGridDisplay.Checked;
            cboGridPitchLineType.Enabled = chkGridDisplay.Checked;
            cboGridPitchWidthComboBox.Enabled = chkGridDisplay.Checked;

        }

        /// <summary>
        /// チェックボタン変更時に各コントロールの使用可否を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkScaleDisplay_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // 作業物基準
            if (IsGridTypeWorkStandard)
            {
                // Same pitch rule as the grid handler, since either checkbox can change the
                // outcome.
                if (mtIsEmission)
                {
                    //Emission時 「目盛表示」にチェック入っていなくても値入力可（録画内容のEmission0でEmission情報作られてしまうことへの対応）
                    txtGridPitchHorizontal.Enabled = chkGridDisplay.Checked;
                    txtGridPitchVertical.Enabled = chkGridDisplay.Checked;
                }
                else
                {
                    txtGridPitchHorizontal.Enabled = chkGridDisplay.Checked || chkScaleDisplay.Checked;
                    txtGridPitchVertical.Enabled = chkGridDisplay.Checked || chkScaleDisplay.Checked;
                }
                
            }

            // Scale pitch and decimal place inputs follow the scale checkbox alone and do not
            // depend on the grid type.
            txtScalePitchVertical.Enabled = chkScaleDisplay.Checked;
            txtScalePitchHorizontal.Enabled = chkScaleDisplay.Checked;
            txtDecimalPlaceVertical.Enabled = chkScaleDisplay.Checked;
            txtDecimalPlaceHorizontal.Enabled = chkScaleDisplay.Checked;


            // Mirrors the separator rule in chkGridDisplay_CheckedChanged so both checkbox events
            // leave the same state.
            if (mtIsEmission)
            {
                //Emission時
                chkSeparatorDisplay.Enabled = chkGridDisplay.Checked;

            }
            else
            {
                chkSeparatorDisplay.Enabled = chkGridDisplay.Checked || chkScaleDisplay.Checked;
            }

        }

        /// <summary>
        /// チェックボタン変更時に各コントロールの使用可否を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSeparatorDisplay_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Section counts are editable only under the work standard; the separator's color,
            // line type and width follow the checkbox for every type.
            if (IsGridTypeWorkStandard)
            {
                txtSectionCountVertical.Enabled = chkSeparatorDisplay.Checked;
                txtSectionCountHorizontal.Enabled = chkSeparatorDisplay.Checked;
            }
            txtSectionCountColor.Enabled = chkSeparatorDisplay.Checked;
            cboSectionCountLineType.Enabled = chkSeparatorDisplay.Checked;
            cboSectionCountWidthComboBox.Enabled = chkSeparatorDisplay.Checked;
        }


        /// <summary>
        /// チェックボタン変更時に各コントロールの使用可否を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSeparatorDisplay_EnabledChanged(System.Object sender, System.EventArgs e)
        {
            // Requires both Enabled and Checked, so greying out a still-ticked separator checkbox
            // also greys its inputs.
            if (IsGridTypeWorkStandard)
            {
                txtSectionCountVertical.Enabled = chkSeparatorDisplay.Enabled && chkSeparatorDisplay.Checked;
                txtSectionCountHorizontal.Enabled = chkSeparatorDisplay.Enabled && chkSeparatorDisplay.Checked;
            }

            txtSectionCountColor.Enabled = chkSeparatorDisplay.Enabled && chkSeparatorDisplay.Checked;
            cboSectionCountLineType.Enabled = chkSeparatorDisplay.Enabled && chkSeparatorDisplay.Checked;
            cboSectionCountWidthComboBox.Enabled = chkSeparatorDisplay.Enabled && chkSeparatorDisplay.Checked;
        }

        /// <summary>
        /// チェックボタン変更時に各コントロールの使用可否を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkScaleDisplay_EnabledChanged(System.Object sender, System.EventArgs e)
        {
            // Same Checked && Enabled rule as for the separator, applied to the scale pitch and
            // decimal place inputs.
            txtScalePitchVertical.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
            txtScalePitchHorizontal.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
            txtDecimalPlaceVertical.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
            txtDecimalPlaceHorizontal.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
        }


        /// <summary>
        /// 設定基準によって入力できる範囲を制御するメソッド
        /// </summary>
        /// <param name="eGridStandardType">設定基準</param>
        public void SetGridStandardType(GridStandardCond.E_GridType eGridStandardType)
        {
            // Stored first because IsGridTypeWorkStandard, read in every line below, depends on
            // it.
            GridType = eGridStandardType;           

            // 設定基準によって入力できる範囲を制御
            txtGridPitchHorizontal.Enabled = IsGridTypeWorkStandard && ((chkGridDisplay.Checked || (!mtIsEmission && chkScaleDisplay.Checked)));
            // Example: work standard, emission, grid off, scale on gives false, because under
            // emission the scale checkbox is ignored for pitch inputs.
            txtGridPitchVertical.Enabled = IsGridTypeWorkStandard && ((chkGridDisplay.Checked || (!mtIsEmission && chkScaleDisplay.Checked)));
            // Needs the separator checkbox to be both ticked and enabled, matching
            // chkSeparatorDisplay_EnabledChanged.
            txtSectionCountHorizontal.Enabled = IsGridTypeWorkStandard && chkSeparatorDisplay.Checked && chkSeparatorDisplay.Enabled;
            txtSectionCountVertical.Enabled = IsGridTypeWorkStandard && chkSeparatorDisplay.Checked && chkSeparatorDisplay.Enabled;
            // Scale inputs ignore the grid type, so they are enabled the same way under every
            // setting standard.
            txtDecimalPlaceHorizontal.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
            txtDecimalPlaceVertical.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
            txtScalePitchHorizontal.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
            txtScalePitchVertical.Enabled = chkScaleDisplay.Checked && chkScaleDisplay.Enabled;
        }
    }
}
