/*
 * Hides a given set of layout targets as an undoable edit, and shows them again on Undo. Both
 * directions clear the active controller's dimension-line operation, then set Visible on every
 * target in the list. They then notify the manager through OnChangeDimensionLine and refresh the
 * frame.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineDelete { public class CommandDimensionLineDelete : Document.Command.AbstractUndoCommand { private readonly FrameContAna moFrameContAna; private readonly List<ILayoutTarget> moLayoutTargetList;

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stores the caller's list reference, so the set of targets hidden and reshown is whatever
        /// that list holds when Execute or Undo runs.
        /// </summary>
        public CommandDimensionLineDelete(FrameContAna oFrameContAna, List<ILayoutTarget> oLayoutTargetList)
        {
            moFrameContAna = oFrameContAna;
            moLayoutTargetList = oLayoutTargetList;
        }

        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // An empty list hides nothing, but the change notification and frame refresh still
            // run.
            foreach (ILayoutTarget layoutTarget in moLayoutTargetList)
            {
                layoutTarget.Visible = false;
            }
            // Redraws through OnChangeDimensionLine, not through OnUpdateLayerDraw as the
            // display-change commands do.
            moFrameContAna.ContAnaManager.OnChangeDimensionLine();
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

            // Sets every target to visible. A target that was already hidden before Execute
            // therefore becomes visible after Undo.
            foreach (ILayoutTarget layoutTarget in moLayoutTargetList)
            {
                layoutTarget.Visible = true;
            }

            moFrameContAna.ContAnaManager.OnChangeDimensionLine();
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        public override bool IsSelectFrameClear { get { return true; } }
        public override Frame TargetFrame
        {
            get { return this.moFrameContAna; }
        }
    } } 
