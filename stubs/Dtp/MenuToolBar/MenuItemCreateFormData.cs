// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar
{
    /// <summary>
    /// A menu item that makes form data and adds it to the document.
    /// </summary>
    public abstract partial class MenuItemCreateFormData : MenuItemBase, IMenuItemCmdDocument
    {
        /// <summary>
        /// An item with its name key, menu, access key, toolbar flag, explanation key, log message id and toolbar category.
        /// </summary>
        protected MenuItemCreateFormData(string sResKey, E_Menu eMenu, string sAccessKey, bool tIsToolBarItem, string sExplanationResKey, string sLogId, E_ToolbarCategory eToolbarCategory)
            : base(sResKey, eMenu, sAccessKey, tIsToolBarItem, sExplanationResKey, sLogId, eToolbarCategory)
        {
        }

        /// <summary>
        /// Makes the form data (null: nothing to add).
        /// </summary>
        protected abstract IFormData GetMakeFormData(DocumentControl oDocumentControl);

        /// <summary>
        /// Checks the document can take form data, makes the form data and adds it; the command returned has
        /// already run (null when nothing was made).
        /// </summary>
        public virtual IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            oDocumentControl.CheckMakeFormDataCond();
            IFormData loFormData = this.GetMakeFormData(oDocumentControl);
            if (loFormData == null)
            {
                return null;
            }
            IUndoCommand loCommand = new CommandCreateFormData(oDocumentControl, loFormData);
            loCommand.Execute();
            return loCommand;
        }
    }
}
