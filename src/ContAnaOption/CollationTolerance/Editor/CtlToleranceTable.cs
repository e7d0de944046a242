/*
 * Hosts the tolerance editors for each tolerance type, all fed from the table chosen in
 * ctlTypeSelector. The ToleranceCond overload works on a clone, allows editing and shows the
 * rollback button. GetToleranceCond copies that clone into a caller's object. The
 * ToleranceGradeCond overload is read-only. Changing the table or rolling back re-initializes
 * every editor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
	public partial class CtlToleranceTable : UserControl
	{
		#region 定義

		#region メンバ変数

		private ToleranceCond moToleranceCond;
		bool mbReadOnly;

		#endregion

		#region プロパティ

		#endregion

		#endregion

		public CtlToleranceTable()
		{
			InitializeComponent();
		}

		internal void InitData(ToleranceCond oToleranceCond)
		{
			moToleranceCond = (ToleranceCond)oToleranceCond.Clone();
			ctlTypeSelector.InitData(moToleranceCond);
			btnRollback.Visible = true;
			mbReadOnly = false;
			InitData();
		}

		/// <summary>
		/// This path does not set moToleranceCond. GetToleranceCond and CheckData use that field,
		/// so it is only set by the ToleranceCond overload.
		/// </summary>
		internal void InitData(ToleranceGradeCond oToleranceGradeCond)
		{
			ctlTypeSelector.InitData(oToleranceGradeCond);
			btnRollback.Visible = false;
			mbReadOnly = true;
			InitData();
		}

		private void InitData()
		{
			ctlLengthType.InitData(ctlTypeSelector.SelectedCollection(E_ToleranceLengthType.Length), mbReadOnly);
			ctlAngleType.InitData(ctlTypeSelector.SelectedCollection(E_ToleranceLengthType.Angle), mbReadOnly);
			ctlStraightnessType.InitData(ctlTypeSelector.SelectedCollection(E_ToleranceLengthType.StraightnessAndParallelism), mbReadOnly);
			// Single-value types use only element [0] with no previous item, so each of these
			// collections must hold at least one element.
			ctlRunoutCircumferenceRange.InitData(0, ctlTypeSelector.SelectedCollection(E_ToleranceLengthType.RunoutCircumference)[0], null, mbReadOnly);
			ctlRange.InitData(0, ctlTypeSelector.SelectedCollection(E_ToleranceLengthType.Operation)[0], null, mbReadOnly);
			ctlRatio.InitData(0, ctlTypeSelector.SelectedCollection(E_ToleranceLengthType.Ratio)[0], null, mbReadOnly);
		}

		internal void GetToleranceCond(ToleranceCond oToleranceCond)
		{
			oToleranceCond.Copy(moToleranceCond);
		}

		internal void CheckData()
		{
			moToleranceCond.CheckData();
		}

		internal void ctlTypeSelector_OnTableChanged(object sender, EventArgs e)
		{
			InitData();
		}

		/// <summary>
		/// [初期値に戻す]ボタン押下イベント
		/// </summary>
		private void btnRollback_Click(object sender, EventArgs e)
		{
			// Resets the selected table's data, then reloads every editor so that each one shows
			// the reset values.
			ctlTypeSelector.SelectedTable.InitDataCustom();
			InitData();
		}
	}
}
