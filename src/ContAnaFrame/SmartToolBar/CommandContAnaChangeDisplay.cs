/*
 * Undoable command that moves the view center of the target frame's active controller. Execute
 * scrolls to the point passed as oScrollPoint, and Undo scrolls back to the point passed as
 * oCurrentPoint. Each ends with a redraw of all layers. The command answers true to both IsEdit
 * and IsSelectFrameClear.
 */
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar
{
    public class CommandContAnaChangeDisplay:AbstractUndoCommand
    {
        private FrameContAna moTarget;
        /// <summary>
        /// Point that Execute scrolls to. It comes from the constructor's oScrollPoint argument.
        /// </summary>
        private PointD moDoCenter;
        /// <summary>
        /// Point that Undo returns to. It comes from oCurrentPoint, the view center captured before
        /// the move.
        /// </summary>
        private PointD moUndoCenter;

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public CommandContAnaChangeDisplay(FrameContAna oTarget, PointD oCurrentPoint, PointD oScrollPoint)
        {
            moTarget = oTarget;
            moDoCenter = oScrollPoint;
            moUndoCenter = oCurrentPoint;
        }

        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // X and Y are scrolled separately. All layers are then redrawn so the new position is
            // shown.
            moTarget.ActiveController.DrawManager.ScrollXTo(moDoCenter.X);
            moTarget.ActiveController.DrawManager.ScrollYTo(moDoCenter.Y);

            moTarget.ActiveController.RefreshLayer(E_LayerDrawFlag.AllLayer);
        }

        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // Undo uses the same two-step scroll and full redraw as Execute, only with the saved
            // center.
            moTarget.ActiveController.DrawManager.ScrollXTo(moUndoCenter.X);
            moTarget.ActiveController.DrawManager.ScrollYTo(moUndoCenter.Y);

            moTarget.ActiveController.RefreshLayer(E_LayerDrawFlag.AllLayer);
        }

        public override bool IsEdit()
        {
            return true;
        }

        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        public override Document.Elements.Frame TargetFrame
        {
            get { return moTarget; }
        }

    }//end class CommandContAnaChangeDisplay

}//end namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar
