/*
 * Undoable command that flips the manual-recalculation flag on one result's recalculation
 * conditions and puts it back on undo. The result data must be a BaseContAnaProcess, because every
 * member reaches the flag through that cast.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.RecalcManualInput
{
	class CommandRecalcManualInput : AbstractUndoCommand
	{
		readonly FrameContAna moFrameContAna;
		readonly IResultCalcData moResultCalcData;
		readonly bool mtOldRecalcManualFlag;

		internal CommandRecalcManualInput(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
		{
			moFrameContAna = oFrameContAna;
			moResultCalcData = oResultCalcData;
			// The flag is captured once, here. Execute writes its negation and Undo writes it
			// back, so repeated Execute calls keep setting the same value instead of toggling
			// again.
			mtOldRecalcManualFlag = (moResultCalcData as BaseContAnaProcess).RecalcCond.RecalcManualFlag;
		}

		public override void Execute()
		{
			(moResultCalcData as BaseContAnaProcess).RecalcCond.RecalcManualFlag = !mtOldRecalcManualFlag;
		}

		public override bool IsEdit()
		{
			// Returning true marks this command as an edit to the document.
			return true;
		}

		public override bool IsSelectFrameClear {
			get { return true; }
		}

		public override Frame TargetFrame {
			get { return moFrameContAna; }
		}

		public override void Undo()
		{
			(moResultCalcData as BaseContAnaProcess).RecalcCond.RecalcManualFlag = mtOldRecalcManualFlag;
		}
	}
}
