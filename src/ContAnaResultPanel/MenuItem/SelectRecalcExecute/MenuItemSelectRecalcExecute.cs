/*
 * Runs a recalculation of one result process through a temporary frame built just for that run.
 * Manual input is forced on when the process allows it, and the previous setting is put back
 * afterwards. The undo/redo buffer is cleared first, so steps made before this point can no longer
 * be undone. Afterwards the process list and active process are refreshed, the frame is redrawn
 * and the document is marked changed.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.SelectRecalcExecute
{
	class MenuItemSelectRecalcExecute : ContAnaMenuItemBase, IMenuItemFrameResult
	{
		internal MenuItemSelectRecalcExecute() : base("Res_Recalculation", "", false, "I0108200") { }
		public void Execute(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
		{
			oFrameContAna.Document.DocumentControl.NonActiveDblClickFrame();
			oFrameContAna.FrameContAnaDisplayFrame();
			BaseContAnaProcess oBaseContAnaProcess = (BaseContAnaProcess)oResultCalcData;
			// The current manual flag is saved so it can be put back after the run.
			bool tOldRecalcManual = oBaseContAnaProcess.RecalcCond.RecalcManualFlag;

			if (oBaseContAnaProcess.IsRecalcManualInputAvailable) {
				oBaseContAnaProcess.RecalcCond.RecalcManualFlag = true;
			}

			// Clearing the buffer means no earlier edit can be undone across this recalculation.
			DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
			// The temporary frame is set up in this order: marked manual, given the manager's form
			// data and the active document, then prepared for display before use.
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna = FrameContAna.NewDefault();
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna.Manual = true;
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna.AddFormData(oFrameContAna.ContAnaManager);
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna.Document = DocumentManager.ActiveDocument.Document;
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna.BeforeDisplay();

			oFrameContAna.ContAnaManager.Recalculation(oFrameContAna.ContAnaManager.RecalcActivateFrameContAna, oBaseContAnaProcess, true, false, true);

			// The temporary frame is torn down and the manager's reference cleared, so later code
			// does not see a stale recalculation frame.
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna.BeforeDelete();
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna.Dispose();
			oFrameContAna.ContAnaManager.RecalcActivateFrameContAna = null;

			GC.Collect();

			// The same availability check guards both the change and the restore, so the flag is
			// untouched when manual input is not available.
			if (oBaseContAnaProcess.IsRecalcManualInputAvailable) {
				oBaseContAnaProcess.RecalcCond.RecalcManualFlag = tOldRecalcManual;
			}

			//表示が対象外になるので警告なしに戻して、描画。
			oFrameContAna.Document.DocumentControl.ActiveDblClickFrame(oFrameContAna);

			oBaseContAnaProcess.ContAnaManager.OnChangeProcessList();
			oBaseContAnaProcess.ContAnaManager.MakeSameActiveProcess();
			oFrameContAna.FrameContAnaDisplayFrame();

			DocumentManager.ActiveDocument.SetDocumentChanged();
		}
	}
}
