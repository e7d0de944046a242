/*
 * Menu entry that builds the dimension-line toggle command for one result parameter. It runs the
 * command at once and hands it back to the caller. Every cancel-related property returns false.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineChangeDisplay { public class MenuItemDimensionLineChangeDisplay : ContAnaMenuItemBase, IMenuItemCmdFrameParameterResult { public MenuItemDimensionLineChangeDisplay() : base("Res_DimensionLineChangeDisplay", "", false, "I0123200") { }

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Execute runs before the command is returned, so the toggle is already visible by the
        /// time the caller gets the command and can later call Undo on it.
        /// </summary>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData, int iIndex)
        {
            moTimsLog.Debug("GetCommand");
            IUndoCommand oCommand = new CommandDimensionLineChangeDisplay(oFrameContAna, oResultCalcData, iIndex);

            oCommand.Execute();
            return oCommand;
        }

        #region プロパティ

        /// <summary>
        /// These four properties all return false for this item, whereas the select item returns
        /// true for three of them.
        /// </summary>
        public override bool IsMouseZoomCancel
        {
            get { return false; }
        }

        public override bool IsDisplayLayoutCancel
        {
            get { return false; }
        }

        public override bool IsHandCancel
        {
            get { return false; }
        }

        public override bool IsDrawingCenterCancel
        {
            get { return false; }
        }
        #endregion
    } } 
