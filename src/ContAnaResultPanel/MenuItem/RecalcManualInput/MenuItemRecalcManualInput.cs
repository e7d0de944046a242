/*
 * Menu entry that builds the manual-recalculation toggle command for a chosen result and applies
 * it before handing it back.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.RecalcManualInput
{
	class MenuItemRecalcManualInput : ContAnaMenuItemBase, IMenuItemCmdFrameResult
	{
		internal MenuItemRecalcManualInput() : base("Res_RecalcManualInput", "", false, "I0122003") { }

		public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
		{
			IUndoCommand oRecalculationCommand = new CommandRecalcManualInput(oFrameContAna, oResultCalcData);
			// The command is applied here, so the caller receives a command whose effect is
			// already in place and needs only to record it for undo.
			oRecalculationCommand.Execute();
			return oRecalculationCommand;
		}
	}
}
