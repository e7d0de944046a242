// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay
{
    /// <summary>
    /// A menu item that makes a display frame and puts it on the document.
    /// </summary>
    public abstract partial class MenuItemElementDisplay : MenuItemBase, IMenuItemCmdDocument
    {
        /// <summary>
        /// An item with its name key, menu, access key, toolbar flag, explanation key, log message id and toolbar category.
        /// </summary>
        protected MenuItemElementDisplay(string sResKey, E_Menu eMenu, string sAccessKey, bool tIsToolBarItem, string sExplanationResKey, string sLogId, E_ToolbarCategory eToolbarCategory)
            : base(sResKey, eMenu, sAccessKey, tIsToolBarItem, sExplanationResKey, sLogId, eToolbarCategory)
        {
        }

        /// <summary>
        /// Makes the frame (null: nothing to put on).
        /// </summary>
        protected abstract Frame GetMakeFrame(DocumentControl oDocumentControl);

        /// <summary>
        /// Makes the frame and puts it on the document; the command returned has already run and targets the
        /// frame (null when no frame was made).
        /// </summary>
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            Frame loFrame = this.GetMakeFrame(oDocumentControl);
            if (loFrame == null)
            {
                return null;
            }
            IUndoCommand loCommand = new CommandCreateFrame(oDocumentControl, loFrame);
            loCommand.Execute();
            return loCommand;
        }
    }
}
