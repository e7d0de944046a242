/*
 * Applies one list of per-process element display settings to the current analysis results as an
 * undoable edit, and can restore an earlier list. Execute applies the edit list and Undo applies
 * the old list, both through SetAllResultElementDisplay. Both first clear the active controller's
 * dimension-line operation, then redraw the result layer, then refresh the frame. Entries in both
 * lists are matched to ContAnaProcessResultList by index. Only processes whose output type fits
 * the frame's current display mode are updated.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem { public class CommandAllElementLayoutDelete : Document.Command.AbstractUndoCommand { private readonly FrameContAna moFrameContAna;

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary>
        /// Display settings to put back on Undo, one entry per result process, in the same order as
        /// ContAnaProcessResultList.
        /// </summary>
        private List<ElementDisplayInfo> moOldElementDisplayInfoList = new List<ElementDisplayInfo>();
        /// <summary>
        /// Display settings to apply on Execute, indexed the same way as the old list.
        /// </summary>
        private List<ElementDisplayInfo> moEditElementDisplayInfoList = new List<ElementDisplayInfo>();

        /// <summary>
        /// Stores the two list references as given, replacing the empty lists from the field
        /// initializers.
        /// </summary>
        internal CommandAllElementLayoutDelete(FrameContAna oFrameContAna, List<ElementDisplayInfo> oOldList, List<ElementDisplayInfo> oEditList)
        {
            moFrameContAna = oFrameContAna;
            moOldElementDisplayInfoList = oOldList;
            moEditElementDisplayInfoList = oEditList;
        }

        /// <summary>
        /// Returns true only when a process's output type fits the frame's current display mode.
        /// RectPolar output fits both RectCoord and PolarCoord; Collation output fits only
        /// Collation.
        /// </summary>
        private bool DisplayModeCheck(BaseContAnaProcess oBaseContAnaProcess)
        {
            switch (oBaseContAnaProcess.ResultOutputType)
            {
                case E_CalcResultAreaOutputType.RectPolar:
                    {
                        if (this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord)
                        {
                            return true;
                        }
                        if (this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
                        {
                            return true;
                        }
                    }
                    // A RectPolar process falls through to false when the frame shows any mode
                    // other than RectCoord or PolarCoord.
                    break;

                case E_CalcResultAreaOutputType.Collation:
                    {
                        if (this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.Collation)
                        {
                            return true;
                        }
                    }
                    break;
            }

            // Output types with no case here never match, so their processes are left unchanged.
            return false;
        }

        /// <summary>
        /// Applies the edit settings, then redraws only the result layer before refreshing the
        /// frame.
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            SetAllResultElementDisplay(moEditElementDisplayInfoList);
            FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            moFrameContAna.FrameContAnaDisplayFrame();
        }
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// Mirrors Execute step for step but applies the old settings.
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            SetAllResultElementDisplay(moOldElementDisplayInfoList);
            this.FrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            this.moFrameContAna.FrameContAnaDisplayFrame();
        }

        public override bool IsSelectFrameClear
        {
            get { return true; }
        }
        public override Frame TargetFrame
        {
            get { return FrameContAna; }
        }

        /// <summary>
        /// Walks the result processes by position and gives process i the list entry i, so the list
        /// needs at least as many entries as there are processes.
        /// </summary>
        private void SetAllResultElementDisplay(List<ElementDisplayInfo> oElementDisplayList)
        {
            for (int i = 0; i < moFrameContAna.ContAnaManager.ContAnaProcessResultList.Count; i++)
            {
                // A skipped process still uses up its index, so entry i always belongs to process
                // i; entries for skipped processes go unused.
                if (DisplayModeCheck(moFrameContAna.ContAnaManager.ContAnaProcessResultList[i]))
                {
                    moFrameContAna.ContAnaManager.ContAnaProcessResultList[i].SetElementDisplayInfo(oElementDisplayList[i]);
                }
            }
        }
    } } 
