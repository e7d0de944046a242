/*
 * Changes the element display settings of a single result as an undoable edit. The command holds
 * both the old and the new ElementDisplayInfo. Execute sets the new one on the result, and Undo
 * sets the old one back. Each call clears the active controller's dimension-line operation, then
 * writes the setting, then redraws the result layer and refreshes the frame.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem { public class CommandElementLayoutDisplayChange : Document.Command.AbstractUndoCommand { private readonly FrameContAna moFrameContAna;

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary>
        /// Setting restored by Undo. It is exposed read-only so callers can inspect it.
        /// </summary>
        private ElementDisplayInfo moOldElementDisplayInfo;
        public ElementDisplayInfo OldElementDisplayInfo
        {
            get { return moOldElementDisplayInfo; }
        }

        /// <summary>
        /// Setting applied by Execute. It is also exposed read-only.
        /// </summary>
        private ElementDisplayInfo moEditElementDisplayInfo;
        public ElementDisplayInfo EditElementDisplayInfo
        {
            get { return moEditElementDisplayInfo; }
        }

        private readonly IResultCalcData moResultCalcData;
        protected IResultCalcData ResultCalcData
        {
            get { return moResultCalcData; }
        }

        /// <summary>
        /// Both infos are captured when the command is built, so Undo returns to the state from
        /// construction time, not the state just before Execute.
        /// </summary>
        internal CommandElementLayoutDisplayChange(FrameContAna oFrameContAna, IResultCalcData oResultCalcData, ElementDisplayInfo oOldInfo, ElementDisplayInfo oEditInfo)
        {
            moFrameContAna = oFrameContAna;
            moResultCalcData = oResultCalcData;
            moOldElementDisplayInfo = oOldInfo;
            moEditElementDisplayInfo = oEditInfo;
        }

        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // Replaces the display info on this single result only; other results in the frame are
            // untouched.
            ResultCalcData.SetElementDisplayInfo(EditElementDisplayInfo);

            FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            moFrameContAna.FrameContAnaDisplayFrame();
        }
        public override bool IsEdit()
        {
            return true;
        }
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // Same order as Execute: clear the operation first, then write the setting, then
            // redraw.
            ResultCalcData.SetElementDisplayInfo(OldElementDisplayInfo);
            FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            moFrameContAna.FrameContAnaDisplayFrame();
        }
        /// <summary>
        /// Both this property and IsEdit report fixed values, whatever the command changed.
        /// </summary>
        public override bool IsSelectFrameClear { get { return true; } }
        public override Frame TargetFrame
        {
            get { return FrameContAna; }
        }
    } } 
