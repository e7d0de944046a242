/*
 * Toggles the dimension-line display state of one result parameter as an undoable edit. The
 * constructor reads the parameter's current state and works out the toggled state once, up front.
 * Execute writes the toggled state and Undo writes the captured state. Each then redraws the
 * result layer and refreshes the frame.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineChangeDisplay { public class CommandDimensionLineChangeDisplay : Document.Command.AbstractUndoCommand { private readonly FrameContAna moFrameContAna; private readonly E_DisplayInfo meOldDisplayInfo; private readonly E_DisplayInfo meEditDisplayInfo; private readonly IResultCalcData moResultCalcData; private readonly int miIndex;

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary>
        /// iIndex must be a valid position in the result's ResultParameterList, because it is used
        /// here and again by Execute and Undo.
        /// </summary>
        public CommandDimensionLineChangeDisplay(FrameContAna oFrameContAna, IResultCalcData oResultCalcData, int iIndex)
        {
            moFrameContAna = oFrameContAna;
            moResultCalcData = oResultCalcData;
            miIndex = iIndex;
            // The current state is read at construction, so Undo restores the value from that
            // moment, even if Execute runs later.
            meOldDisplayInfo = moResultCalcData.ResultParameterList[miIndex].MakeGetDimensionLineDisplayInfo();

            // On becomes Off and Off becomes On. For example, a parameter that starts On is
            // switched Off by Execute and turned back On by Undo. None maps to None, so Execute
            // and Undo leave such a parameter unchanged.
            switch (meOldDisplayInfo)
            {
                case E_DisplayInfo.None:
                    meEditDisplayInfo = E_DisplayInfo.None;
                    break;
                case E_DisplayInfo.On:
                    meEditDisplayInfo = E_DisplayInfo.Off;
                    break;
                case E_DisplayInfo.Off:
                    meEditDisplayInfo = E_DisplayInfo.On;
                    break;
            }

        }

        public override bool IsEdit()
        {
            return true;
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

            // Writes only the parameter at miIndex; other parameters of the same result keep their
            // state.
            moResultCalcData.ResultParameterList[miIndex].SetDimensionLineDisplayInfo(meEditDisplayInfo);
            moFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            moFrameContAna.FrameContAnaDisplayFrame();

        }
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // Restores the value read in the constructor.
            moResultCalcData.ResultParameterList[miIndex].SetDimensionLineDisplayInfo(meOldDisplayInfo);
            moFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);
            moFrameContAna.FrameContAnaDisplayFrame();
        }
    } } 
