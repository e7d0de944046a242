/*
 * Menu entry for hiding dimension lines. It builds the hide command for a list of layout targets,
 * runs it at once and returns it. All four cancel-related properties return false.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using System.Collections.Generic;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineDelete { public class MenuItemDimensionLineDelete : ContAnaMenuItemBase { public MenuItemDimensionLineDelete() : base("Res_Delete", "", false, "I0123300") { }

        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Unlike the other dimension-line items, this takes a list of layout targets instead of a
        /// result and an index. The command is executed before it is returned to the caller.
        /// </summary>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna, List<ILayoutTarget> oLayoutTargetList)
        {
            moTimsLog.Debug("GetCommand");
            IUndoCommand oCommand = new CommandDimensionLineDelete(oFrameContAna, oLayoutTargetList);
            oCommand.Execute();
            return oCommand;
        }

        #region プロパティ

        /// <summary>
        /// All four properties return false, the same values as the change-display item.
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
