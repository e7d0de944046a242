/*
 * Menu entry that starts the dimension-line selection for one result parameter. GetCommand runs
 * the select command and returns null, so there is no command for the caller to undo. Three of the
 * cancel-related properties return true; IsDisplayLayoutCancel returns false.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineSelect { public class MenuItemDimensionLineSelect : ContAnaMenuItemBase, IMenuItemCmdFrameParameterResult { public MenuItemDimensionLineSelect() : base("Res_DimensionLineSelect", "", false, "I0123201") { }

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData, int iIndex)
        {
            moTimsLog.Debug("GetCommand");
            // The command runs immediately, and its reference is then dropped by returning null.
            IUndoCommand oCommand = new CommandDimensionLineSelect(oFrameContAna, oResultCalcData, iIndex);
            oCommand.Execute();
            return null;
        }

        #region プロパティ

        /// <summary>
        /// Returns true, unlike the change-display and delete items, which return false.
        /// </summary>
        public override bool IsMouseZoomCancel
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false while the other three properties return true.
        /// </summary>
        public override bool IsDisplayLayoutCancel
        {
            get { return false; }
        }

        public override bool IsHandCancel
        {
            get { return true; }
        }

        public override bool IsDrawingCenterCancel
        {
            get { return true; }
        }
        #endregion
    } } 
