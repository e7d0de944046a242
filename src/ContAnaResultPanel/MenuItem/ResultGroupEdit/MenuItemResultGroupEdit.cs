/*
 * Opens the result-group edit dialog on a clone of the frame's group manager. If the dialog
 * returns OK, an undoable command is built from that clone plus the expand states and labels saved
 * beforehand. On cancel, label changes are rolled back through the label manager's transaction,
 * and the saved expand states and labels are written back onto the live group list. In that case
 * it returns null.
 */
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
	public class MenuItemResultGroupEdit : ContAnaMenuItemBase, IMenuItemCmdFrame
	{
		static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The dialog form is created on first use and then kept and reused by every later call.
		/// </summary>
		static FrmResultGroupEdit moFrmResultGroupEdit = null;

		public MenuItemResultGroupEdit() : base("Res_GroupEdit", "", true, "I0108125") { }

		public IUndoCommand GetCommand(FrameContAna oFrameContAna)
		{
			moTimsLog.Debug("GetCommand");

			if (moFrmResultGroupEdit == null) {
				moFrmResultGroupEdit = new FrmResultGroupEdit();
			}

			oFrameContAna.ChangeIconSize();

			// This transaction is taken before the dialog opens, so a cancel can undo any label
			// edits made while it was shown.
			ElementLabelManagerTransaction oElementLabelManagerTransaction = oFrameContAna.ContAnaManager.ElementLabelManager.CurrentTransaction;
			// The dialog edits this clone, not the live manager, and the clone reaches the command
			// only when OK is pressed.
			ResultGroupManager oResultGroupManager = oFrameContAna.ContAnaManager.ResultGroupManager.Clone();

			//開く時のExpandPropertyの保存。
			List<bool> aoBeforeExpandPropertyList = new List<bool>();
			// Labels are stored only for group elements, so this list can be shorter than the
			// expand list and is indexed separately.
			List<string> aoBeforeLabelList = new List<string>();
			foreach (IResultCalcData oResultCalcData in oResultGroupManager.ResultGroupList) {
				aoBeforeExpandPropertyList.Add(oResultCalcData.Expand);
				if (oResultCalcData.IsGroupElement) {
					ResultGroupElement oResultGroupElement = oResultCalcData as ResultGroupElement;
					aoBeforeLabelList.Add(oResultGroupElement.Label);
				}
			}

			moFrmResultGroupEdit.ChangeIconSize(oFrameContAna.ResultIconSize);
			moFrmResultGroupEdit.InitData(oResultGroupManager);
			if (moFrmResultGroupEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				IUndoCommand oIUndoCommand = new CommandResultGroupEdit(oFrameContAna, oResultGroupManager, aoBeforeExpandPropertyList, aoBeforeLabelList);
				oIUndoCommand.Execute();
				return oIUndoCommand;
			} else {
				//Undo
				oFrameContAna.ContAnaManager.ElementLabelManager.UndoTransaction(oElementLabelManagerTransaction);
				// Two counters are used because every entry has an expand state but only group
				// elements have a label. The live list must match the clone's order and membership
				// at opening for these indexes to line up.
				int nCount = 0;
				int nGroupElementCount = 0;
				foreach (IResultCalcData oResultCalcData in oFrameContAna.ContAnaManager.ResultGroupManager.ResultGroupList) {
					oResultCalcData.Expand = aoBeforeExpandPropertyList[nCount++];
					if (oResultCalcData.IsGroupElement) {
						ResultGroupElement oResultGroupElement = oResultCalcData as ResultGroupElement;
						oResultGroupElement.Label = aoBeforeLabelList[nGroupElementCount++];
					}
				}
				// A null result tells the caller that nothing was changed and there is nothing to
				// record.
				return null;
			}
		}
	}
}
