/*
 * Binds a RectTypeGridCond to a panel of checkboxes and input fields for grid lines, separator
 * lines and scale, and keeps each field's Enabled state in step with three display checkboxes and
 * the current grid type. InitData must run first. It loads every field from the object, calls the
 * checkbox handlers directly with null arguments so the enable rules apply to the loaded values,
 * then stores the grid type through SetGridStandardType. Pitch and section-count fields are
 * editable only under the WorkStandard grid type. SetGridStandardType can be called again later to
 * switch type and re-evaluate them.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
	///-----------------------------------------------------------------------
	/// <summary>
	///     RectangleType3AreaAnalysisコントロールクラス </summary>
	///-----------------------------------------------------------------------
	[ConfiguredReflection]
	public partial class CtlRectTypeGridCond : UserControl
	{
        /// <summary>
        /// Backing value for GridType. It holds the enum's default until SetGridStandardType
        /// assigns it, so handlers that run before that see the default.
        /// </summary>
        private GridStandardCond.E_GridType meGridType;

        /// <summary>
        /// Get or Set Grid Type
        /// </summary>
        private GridStandardCond.E_GridType GridType
        {
            get
            {
                return this.meGridType;
            }
            set
            {
                this.meGridType = value;
            }
        }

        /// <summary>
        /// true: Work Standard Grid Type関する
        /// false: それ以外のGrid Type(Common Grid Type、Global Grid Type等)
        /// </summary>
        private bool IsGridTypeWorkStandard
        {
            get
            {
                // Every handler branches on this. Only WorkStandard lets the grid pitch and
                // section count inputs follow the checkboxes.
                return this.GridType == GridStandardCond.E_GridType.WorkStandard;
            }
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtlRectTypeGridCond()
		{
			// The designer leaves the separator checkbox and all section count, scale pitch and
			// decimal place inputs disabled until InitData applies the loaded flags.
			this.InitializeComponent();
        }
		
		/// <summary>
		/// 各メンバをinitするメソッド
		/// </summary>
		/// <param name="obj">矩形表示項目グリッドコンドオブジェクト</param>
		public void InitData(RectTypeGridCond obj, GridStandardCond.E_GridType eGridType)
		{
			// チェック状態を初期化
			this.chkGridDisplay.InitData(obj.CheckGridDisplayFlag);
			this.chkSeparatorDisplay.InitData(obj.CheckSeparatorDisplayFlag);
			this.chkScaleDisplay.InitData(obj.CheckScaleDisplayFlag);

			// 表示項目を初期化
			this.txtGridPitchColor.InitData(obj.GridLineStyle.CheckLineColor);
			this.cboGridPitchLineType.InitData(obj.GridLineStyle.CheckLineType);
			this.cboGridPitchWidthComboBox.InitData(obj.GridLineStyle.CheckLineWidth);

			this.txtSectionCountColor.InitData(obj.SeparatorStyle.CheckLineColor);
			this.cboSectionCountLineType.InitData(obj.SeparatorStyle.CheckLineType);
			this.cboSectionCountWidthComboBox.InitData(obj.SeparatorStyle.CheckLineWidth);

			this.txtGridPitchVertical.InitData(obj.CheckVerticalGridPitch);
			this.txtGridPitchHorizontal.InitData(obj.CheckHorizontalGridPitch);

			this.txtSectionCountVertical.InitData(obj.CheckVerticalSectionCount);
			this.txtSectionCountHorizontal.InitData(obj.CheckHorizontalSectionCount);

			this.txtScalePitchVertical.InitData(obj.CheckVerticalScalePitch);
			this.txtScalePitchHorizontal.InitData(obj.CheckHorizontalScalePitch);

			this.txtDecimalPlaceVertical.InitData(obj.CheckVerticalDecimalPlace);
			this.txtDecimalPlaceHorizontal.InitData(obj.CheckHorizontalDecimalPlace);

			// チェックイベントを実施し、表示項目のコントロールを制御する
			chkGridDisplay_CheckedChanged(null, null);
			chkScaleDisplay_CheckedChanged(null, null);
			chkSeparatorDisplay_CheckedChanged(null, null);
			// Called explicitly because assigning chkSeparatorDisplay.Enabled raises
			// EnabledChanged only when the value changes. If the box stays disabled, this call
			// turns off the separator style fields that the CheckedChanged call just above may
			// have enabled.
			chkSeparatorDisplay_EnabledChanged(null, null);

            // Runs last so the grid-type-dependent inputs are recomputed with eGridType, since the
            // handler calls above still read the previous GridType.
            this.SetGridStandardType(eGridType);
        }

		/// <summary>
		/// グリッド表示チェックボックスのチェック状態が変更された時に行われる制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkGridDisplay_CheckedChanged(object sender, EventArgs e)
		{
            // Outside WorkStandard the pitch inputs are left as SetGridStandardType set them.
            // Example under WorkStandard: grid unchecked and scale checked enables the pitch
            // inputs but disables color, line type and width.
            if (this.IsGridTypeWorkStandard)
            {
                txtGridPitchHorizontal.Enabled = (chkGridDisplay.Checked || chkScaleDisplay.Checked);
                txtGridPitchVertical.Enabled = (chkGridDisplay.Checked || chkScaleDisplay.Checked);
            }
			// When this changes the value, it raises chkSeparatorDisplay_EnabledChanged, so
			// unchecking both grid and scale also disables the separator style and section count
			// fields.
			chkSeparatorDisplay.Enabled = (chkGridDisplay.Checked || chkScaleDisplay.Checked);

			// 色、線種、線幅は、グリッド表示チェックのみに依存する
			this.txtGridPitchColor.Enabled = this.chkGridDisplay.Checked;
			this.cboGridPitchLineType.Enabled = this.chkGridDisplay.Checked;
			this.cboGridPitchWidthComboBox.Enabled = this.chkGridDisplay.Checked;
		}

		/// <summary>
		/// 目盛表示チェックボックスのチェック状態が変更された時に行われる制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkScaleDisplay_CheckedChanged(object sender, EventArgs e)
		{
            // Repeats the grid handler's pitch and separator logic because either checkbox alters
            // grid || scale. It also drives the scale pitch and decimal place inputs, which depend
            // on scale alone.
            if (this.IsGridTypeWorkStandard)
            {
                txtGridPitchHorizontal.Enabled = (chkGridDisplay.Checked || chkScaleDisplay.Checked);
                txtGridPitchVertical.Enabled = (chkGridDisplay.Checked || chkScaleDisplay.Checked);
            }

			// 目盛間隔、コントロールの制御
			this.txtScalePitchVertical.Enabled   = this.chkScaleDisplay.Checked;
			this.txtScalePitchHorizontal.Enabled = this.chkScaleDisplay.Checked;

			// 目盛小数点以下、桁数は目盛表示チェックのみに依存する
			txtDecimalPlaceVertical.Enabled = this.chkScaleDisplay.Checked;
			txtDecimalPlaceHorizontal.Enabled = this.chkScaleDisplay.Checked;

			chkSeparatorDisplay.Enabled = (chkGridDisplay.Checked || chkScaleDisplay.Checked);
			
			// 色、線種、線幅は、グリッド表示チェックのみに依存する
			this.txtGridPitchColor.Enabled = this.chkGridDisplay.Checked;
			this.cboGridPitchLineType.Enabled = this.chkGridDisplay.Checked;
			this.cboGridPitchWidthComboBox.Enabled = this.chkGridDisplay.Checked;
		}

		/// <summary>
		/// 分割線表示チェックボックスのチェック状態が変更された時に行われる制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkSeparatorDisplay_CheckedChanged(object sender, EventArgs e)
		{
            // This handler ignores chkSeparatorDisplay.Enabled; the EnabledChanged handler covers
            // a checked but disabled box.
            if (this.IsGridTypeWorkStandard)
            {
                this.txtSectionCountVertical.Enabled = this.chkSeparatorDisplay.Checked;
                this.txtSectionCountHorizontal.Enabled = this.chkSeparatorDisplay.Checked;
            }
			
			// 色、線種、線幅は、分割線表示チェックのみに依存する
			this.txtSectionCountColor.Enabled = this.chkSeparatorDisplay.Checked;
			this.cboSectionCountLineType.Enabled = this.chkSeparatorDisplay.Checked;
			this.cboSectionCountWidthComboBox.Enabled = this.chkSeparatorDisplay.Checked;
		}
		/// <summary>
		/// 分割線表示チェックボックスのコントロールEnableが変更された時に行われる制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkSeparatorDisplay_EnabledChanged(object sender, EventArgs e)
		{
            // For bools the non-short-circuit & gives the same result as &&: a checked but
            // disabled separator box disables its section count and style fields.
            if (this.IsGridTypeWorkStandard)
            {
                this.txtSectionCountVertical.Enabled = this.chkSeparatorDisplay.Enabled & this.chkSeparatorDisplay.Checked;
                this.txtSectionCountHorizontal.Enabled = this.chkSeparatorDisplay.Enabled & this.chkSeparatorDisplay.Checked;
            }

			// 色、線種、線幅は、分割線表示チェックとEnableののみに依存する
			this.txtSectionCountColor.Enabled = this.chkSeparatorDisplay.Enabled & this.chkSeparatorDisplay.Checked;
			this.cboSectionCountLineType.Enabled = this.chkSeparatorDisplay.Enabled & this.chkSeparatorDisplay.Checked;
			this.cboSectionCountWidthComboBox.Enabled = this.chkSeparatorDisplay.Enabled& this.chkSeparatorDisplay.Checked;
		}

        /// <summary>
        /// コントロールがグリット基準を変更する際の制御を行う
        /// </summary>
        /// <param name="eGridStandardType">基準数値</param>
        public void SetGridStandardType(GridStandardCond.E_GridType eGridStandardType)
        {
            // Stored first because IsGridTypeWorkStandard reads it below. Unlike the handlers,
            // this assigns the pitch and count inputs under every grid type, so leaving
            // WorkStandard disables them whatever the checkboxes say.
            this.GridType = eGridStandardType;

            //基準数値がワーク基準の時、Grid Type入力欄の制御
            this.txtGridPitchHorizontal.Enabled = this.IsGridTypeWorkStandard && (this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked);
            this.txtGridPitchVertical.Enabled = this.IsGridTypeWorkStandard && (this.chkGridDisplay.Checked || this.chkScaleDisplay.Checked);
            // Example: separator checked and enabled, type switched from WorkStandard to another:
            // both section count inputs become disabled while the separator color, line type and
            // width keep their state.
            this.txtSectionCountHorizontal.Enabled = this.IsGridTypeWorkStandard && this.chkSeparatorDisplay.Checked && this.chkSeparatorDisplay.Enabled;
            this.txtSectionCountVertical.Enabled = this.IsGridTypeWorkStandard && this.chkSeparatorDisplay.Checked && this.chkSeparatorDisplay.Enabled;

            // 桁数は目盛表示チェックのみに依存する
            this.txtDecimalPlaceHorizontal.Enabled = this.chkScaleDisplay.Checked;
            this.txtDecimalPlaceVertical.Enabled = this.chkScaleDisplay.Checked;
            this.txtScalePitchHorizontal.Enabled = this.chkScaleDisplay.Checked;
            this.txtScalePitchVertical.Enabled = this.chkScaleDisplay.Checked;
		}
	}
}
