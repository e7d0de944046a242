/*
 * Starts a layout selection for one dimension-line parameter of a result. Execute switches the
 * active controller into layout display and adds a new hidden DimensionLineSelectionResult to its
 * layout target list. It then redraws both the result and selection layers. IsEdit returns false,
 * and Undo throws an ArgumentException.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineSelect { public class CommandDimensionLineSelect : Document.Command.AbstractUndoCommand { private readonly FrameContAna moFrameContAna; private readonly BaseContAnaProcess moProcess; private readonly IDimensionLineParam moDimensionLineParam;

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary>
        /// The result is cast to BaseContAnaProcess, and the parameter at iIndex is cast to
        /// IDimensionLineParam. Either cast throws InvalidCastException if the object is of another
        /// type.
        /// </summary>
        public CommandDimensionLineSelect(FrameContAna oFrameContAna, IResultCalcData oResultCalcData, int iIndex)
        {
            moFrameContAna = oFrameContAna;
            moProcess = (BaseContAnaProcess)oResultCalcData;
            moDimensionLineParam = (IDimensionLineParam)moProcess.ResultParameterList[iIndex];
        }

        public override bool IsEdit()
        {
            return false;
        }
        public override bool IsSelectFrameClear { get { return true; } }
        public override Frame TargetFrame
        {
            get { return FrameContAna; }
        }

        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // Layout display is turned on before the target is added, and the target starts out
            // with Visible set to false.
            moFrameContAna.ActiveController.DisplayLayout = true;
            LayoutTarget oLayoutTarget = new DimensionLineSelectionResult(moDimensionLineParam, moProcess);
            oLayoutTarget.Visible = false;
            // Each Execute appends a new target; this command never removes one.
            moFrameContAna.ActiveController.LayoutTargetList.Add((ILayoutTarget)oLayoutTarget);

            moFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            // The selection layer is redrawn as well as the result layer, because a selection
            // target was just added.
            moFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        public override void Undo()
        {
            // Throws whenever called; this command has no undo state.
            throw new System.ArgumentException("program miss");
        }
    } } 
