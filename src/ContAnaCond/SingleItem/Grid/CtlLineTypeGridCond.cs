/*
 * A user control that edits one item's grid display settings: three checkboxes (grid, separator,
 * scale) decide which rows of line-style and number inputs are enabled. InitData loads every input
 * from a LineTypeGridCond, then calls the checkbox handlers directly so the enabled states match
 * the loaded values. It then calls SetGridStandardType, which stores the grid type and recomputes
 * the states from that type. The grid-pitch and section-count number fields can be enabled only
 * when the stored type is WorkStandard.
 */
using System;
using System.Windows.Forms;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.GridStandardCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
    public partial class CtlLineTypeGridCond : UserControl
    {
        /// <summary> 現在のグリッドタイプ </summary>
        private E_GridType GridType
        {
            set { this.meGridType = value; }
            get { return this.meGridType; }
        }

        /// <summary> ワークグリッドならば真 </summary>
        private bool IsGridTypeWorkStandard
        {
            // The pitch and section-count number fields depend on this: the handlers touch them
            // only when it is true, and SetGridStandardType forces them off when it is false.
            get { return (this.GridType == E_GridType.WorkStandard); }
        }

        /// <summary> コンストラクタ </summary>
        public CtlLineTypeGridCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データを表示する
        /// </summary>
        /// <param name="obj">LineTypeGridCondのデータ構造体</param>
        /// <param name="eGridType">グリッドのタイプ</param>
        public void InitData(LineTypeGridCond obj, E_GridType eGridType)
        {
            this.chkGridDisplay.InitData(obj.CheckGridDisplayFlag);             //グリッド表示
            this.chkSeparatorDisplay.InitData(obj.CheckSeparatorDisplayFlag);   //分割線表示
            this.chkScaleDisplay.InitData(obj.CheckScaleDisplayFlag);           //目盛表示

            this.txtGridPitchColor.InitData(obj.GridLineStyle.CheckLineColor);          //グリッド間隔表示色
            this.cboGridPitchLineType.InitData(obj.GridLineStyle.CheckLineType);        //グリッド間隔線種
            this.cboGridPitchWidthComboBox.InitData(obj.GridLineStyle.CheckLineWidth);  //グリッド間隔線幅

            this.txtSectionCountColor.InitData(obj.SeparatorStyle.CheckLineColor);          //分割数表示色
            this.cboSectionCountLineType.InitData(obj.SeparatorStyle.CheckLineType);        //分割数線種
            this.cboSectionCountWidthComboBox.InitData(obj.SeparatorStyle.CheckLineWidth);  //分割数線幅

            //グリッド間隔 X軸
            this.txtGridPitchVertical.InitData(obj.CheckVerticalGridPitch);
            //グリッド間隔 Y軸
            this.txtGridPitchHorizontal.InitData(obj.CheckHorizontalGridPitch);

            //分割数 X軸
            this.txtSectionCountVertical.InitData(obj.CheckVerticalSectionCount);
            //分割数 Y軸
            this.txtSectionCountHorizontal.InitData(obj.CheckHorizontalSectionCount);

            //目盛数字間隔X軸
            this.txtScalePitchVertical.InitData(obj.CheckVerticalScalePitch);
            //目盛数字間隔Y軸
            this.txtScalePitchHorizontal.InitData(obj.CheckHorizontalScalePitch);

            //目盛数字小数点以下桁数X
            this.txtDecimalPlaceVertical.InitData(obj.CheckVerticalDecimalPlace);
            //目盛数字小数点以下桁数Y
            this.txtDecimalPlaceHorizontal.InitData(obj.CheckHorizontalDecimalPlace);

            // The handlers ignore sender and e, so they can be called with nulls. At this point
            // GridType still holds the previous type, or the enum default on the first call, so
            // SetGridStandardType must run last to correct the type-dependent fields.
            this.chkGridDisplay_CheckedChanged(null, null);
            this.chkScaleDisplay_CheckedChanged(null, null);
            this.chkSeparatorDisplay_CheckedChanged(null, null);
            // Setting chkSeparatorDisplay.Enabled raises EnabledChanged only when the value
            // actually changes. This explicit call makes the section-count controls follow the
            // freshly loaded separator state even when Enabled stayed the same.
            this.chkSeparatorDisplay_EnabledChanged(null, null);

            // =====================================================================
            // 以上はMacroで生成したソースのため触らないこと
            // =====================================================================

            this.SetGridStandardType(eGridType);
        }

        /// <summary>
        /// グリッド間隔横座標を変更する
        /// </summary>
        private void chkGridDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // For other grid types, the pitch number fields are left as SetGridStandardType set
            // them, which is disabled.
            if (this.IsGridTypeWorkStandard)
            {   // グリッドタイプタイプワーク標準グリッドならば
                // Trueならばグリッド間隔操作可にする
                this.txtGridPitchHorizontal.Enabled = this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked;
                this.txtGridPitchVertical.Enabled = this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked;
            }
            // The separator row stays usable while either grid or scale display is on. Example:
            // grid off and scale on leaves the separator checkbox enabled but the grid colour,
            // line type and width disabled. Changing this value fires
            // chkSeparatorDisplay_EnabledChanged, which updates the section-count controls.
            this.chkSeparatorDisplay.Enabled = this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked;
            this.txtGridPitchColor.Enabled = this.chkGridDisplay.Checked;
            this.cboGridPitchLineType.Enabled = this.chkGridDisplay.Checked;
            this.cboGridPitchWidthComboBox.Enabled = this.chkGridDisplay.Checked;
        }

        /// <summary>
        /// 目盛数字表示清報を変更する
        /// </summary>
        private void chkScaleDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers recompute the same shared states, grid pitch and separator enablement,
            // because each of them depends on both checkboxes together.
            if (this.IsGridTypeWorkStandard)
            {   // グリッドタイプタイプワーク標準グリッドならば
                // Trueならばグリッド間隔操作可にする
                this.txtGridPitchHorizontal.Enabled = this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked;
                this.txtGridPitchVertical.Enabled = this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked;
            }
            // The scale-pitch and decimal-place fields follow only the scale checkbox, whatever
            // the grid type.
            this.txtScalePitchVertical.Enabled = this.chkScaleDisplay.Checked;
            this.txtScalePitchHorizontal.Enabled = this.chkScaleDisplay.Checked;
            this.txtDecimalPlaceVertical.Enabled = this.chkScaleDisplay.Checked;
            this.txtDecimalPlaceHorizontal.Enabled = this.chkScaleDisplay.Checked;
            this.chkSeparatorDisplay.Enabled = this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked;
            this.txtGridPitchColor.Enabled = this.chkGridDisplay.Checked;
            this.cboGridPitchLineType.Enabled = this.chkGridDisplay.Checked;
            this.cboGridPitchWidthComboBox.Enabled = this.chkGridDisplay.Checked;
        }

        /// <summary>
        /// 分割線表示チェックボックスのチェック状態が変化した場合、分割数テキストボックスの制御を行う
        /// </summary>
        private void chkSeparatorDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // This handler checks only Checked. If the separator checkbox is disabled while still
            // checked, its section-count controls are turned off through EnabledChanged instead.
            if (this.IsGridTypeWorkStandard)
            {   // グリッドタイプタイプワーク標準グリッドならば
                // Trueならば分割数横座標操作可にする
                this.txtSectionCountVertical.Enabled = this.chkSeparatorDisplay.Checked;
                // Trueならば分割数縦座標操作可にする
                this.txtSectionCountHorizontal.Enabled = this.chkSeparatorDisplay.Checked;
            }
            this.txtSectionCountColor.Enabled = this.chkSeparatorDisplay.Checked;
            this.cboSectionCountLineType.Enabled = this.chkSeparatorDisplay.Checked;
            this.cboSectionCountWidthComboBox.Enabled = this.chkSeparatorDisplay.Checked;
        }

        /// <summary>
        /// 分割線表示チェックボックスの有効化状態が変化した場合、分割数テキストボックスの制御を行う
        /// </summary>
        private void chkSeparatorDisplay_EnabledChanged(object sender, EventArgs e)
        {
            // A checked but disabled separator checkbox counts as off. Example: with grid and
            // scale both unchecked, the separator checkbox is disabled, so all section-count
            // controls are disabled even if it stays checked.
            if (this.IsGridTypeWorkStandard)
            {   // グリッドタイプタイプワーク標準グリッドならば
                // Trueならば分割数横座標操作可にする
                this.txtSectionCountVertical.Enabled = this.chkSeparatorDisplay.Enabled && this.chkSeparatorDisplay.Checked;
                this.txtSectionCountHorizontal.Enabled = this.chkSeparatorDisplay.Enabled && this.chkSeparatorDisplay.Checked;
            }
            this.txtSectionCountColor.Enabled = this.chkSeparatorDisplay.Enabled && this.chkSeparatorDisplay.Checked;
            this.cboSectionCountLineType.Enabled = this.chkSeparatorDisplay.Enabled && this.chkSeparatorDisplay.Checked;
            this.cboSectionCountWidthComboBox.Enabled = this.chkSeparatorDisplay.Enabled && this.chkSeparatorDisplay.Checked;
        }

        /// <summary>
        /// グリッドタイプを書き換え、関連コントロールの有効化を制御する
        /// </summary>
        /// <param name="eGridStandardType">書き換えるグリッドタイプ</param>
        public void SetGridStandardType(E_GridType eGridStandardType)
        {
            // The type is stored before the recomputation because IsGridTypeWorkStandard, read
            // below and by later handler calls, returns a value based on it.
            this.GridType = eGridStandardType;

            // The rule from the handlers is repeated here with the type as an extra condition.
            // Example: type WorkStandard with only scale checked enables both pitch fields; any
            // other type disables them whatever the checkboxes say.
            this.txtGridPitchHorizontal.Enabled = (this.IsGridTypeWorkStandard) && (this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked);
            this.txtGridPitchVertical.Enabled = (this.IsGridTypeWorkStandard) && (this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked);
            // Section count needs all three conditions: WorkStandard type, separator checked and
            // separator enabled.
            this.txtSectionCountHorizontal.Enabled = (this.IsGridTypeWorkStandard) && (this.chkSeparatorDisplay.Checked) && (this.chkSeparatorDisplay.Enabled);
            this.txtSectionCountVertical.Enabled = (this.IsGridTypeWorkStandard) && (this.chkSeparatorDisplay.Checked) && (this.chkSeparatorDisplay.Enabled);
            // These fields are reset here so that the state stays consistent even when this method
            // is called on its own, outside InitData.
            this.txtDecimalPlaceHorizontal.Enabled = this.chkScaleDisplay.Checked;
            this.txtDecimalPlaceVertical.Enabled = this.chkScaleDisplay.Checked;
            this.txtScalePitchHorizontal.Enabled = this.chkScaleDisplay.Checked;
            this.txtScalePitchVertical.Enabled = this.chkScaleDisplay.Checked;
        }
    }
}
