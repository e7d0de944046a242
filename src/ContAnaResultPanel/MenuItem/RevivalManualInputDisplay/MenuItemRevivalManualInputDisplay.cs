/*
 * Menu entry that creates the revival-display toggle command for a result and applies it before
 * returning it.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.RevivalManualInputDisplay
{
	class MenuItemRevivalManualInputDisplay : ContAnaMenuItemBase, IMenuItemCmdFrameResult
	{
		internal MenuItemRevivalManualInputDisplay() : base("Res_RevivalManualInputDisplay", "", false, "I0122004") { }

		public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
		{
			IUndoCommand oRecalculationCommand = new CommandRevivalManualInputDisplay(oFrameContAna, oResultCalcData);
			// The command has already been applied when it is returned, so the caller only records
			// it.
			oRecalculationCommand.Execute();
			return oRecalculationCommand;
		}
	}
}
