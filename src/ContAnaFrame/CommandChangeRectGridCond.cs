/*
 * Applies a rectangular grid condition change as an undoable edit. Execute copies the new values
 * into the live condition object, and Undo copies the old ones back. Both then mark every layer
 * for redraw, save the frame's defaults and redisplay the frame, so the two paths differ only in
 * the copy source.
 */
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    public class CommandChangeRectGridCond : AbstractUndoCommand
    {
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Live condition object overwritten in place; moOldData and moNewData are only read as
        /// copy sources.
        /// </summary>
        RectGridCond moNowData;
        Frame moFrame;
        RectGridCond moNewData;
        RectGridCond moOldData;

        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        public override Frame TargetFrame
        {
            get { return moFrame; }
        }

        public CommandChangeRectGridCond(Frame oFrame, RectGridCond oNowData, RectGridCond oOldData, RectGridCond oNewData)
        {
            moNowData = oNowData;
            moFrame = oFrame;
            moNewData = oNewData;
            moOldData = oOldData;
        }

        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            moNowData.Copy(moNewData);
            ((FrameContAna)moFrame).ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
            // Defaults are saved after the copy, so they hold the values just applied.
            moFrame.SaveDefault();
            ((FrameContAna)moFrame).FrameContAnaDisplayFrame();
        }

        public override bool IsEdit()
        {
            return true;
        }

        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            moNowData.Copy(moOldData);
            ((FrameContAna)moFrame).ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
            moFrame.SaveDefault();
            ((FrameContAna)moFrame).FrameContAnaDisplayFrame();
        }
    }
}
