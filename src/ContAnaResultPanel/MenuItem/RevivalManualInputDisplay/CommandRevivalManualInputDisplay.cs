/*
 * Undoable command that flips the display-setting revival flag on one result's recalculation
 * conditions and restores it on undo. Both Execute and Undo require the result data to be a
 * BaseContAnaProcess.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.RevivalManualInputDisplay
{
	class CommandRevivalManualInputDisplay : AbstractUndoCommand
	{
		readonly FrameContAna moFrameContAna;
		readonly IResultCalcData moResultCalcData;
		readonly bool mtOldRecalcDispSetRevivalFlag;

		internal CommandRevivalManualInputDisplay(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
		{
			moFrameContAna = oFrameContAna;
			moResultCalcData = oResultCalcData;
			// The value is taken once at construction, so Execute always writes its negation and
			// Undo always writes it back, whatever happens in between.
			mtOldRecalcDispSetRevivalFlag = (moResultCalcData as BaseContAnaProcess).RecalcCond.RecalcDispSetRevivalFlag;
		}

		public override void Execute()
		{
			(moResultCalcData as BaseContAnaProcess).RecalcCond.RecalcDispSetRevivalFlag = !mtOldRecalcDispSetRevivalFlag;
		}

		public override bool IsEdit()
		{
			// Returning true marks this command as a document edit.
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
			(moResultCalcData as BaseContAnaProcess).RecalcCond.RecalcDispSetRevivalFlag = mtOldRecalcDispSetRevivalFlag;
		}
	}
}
