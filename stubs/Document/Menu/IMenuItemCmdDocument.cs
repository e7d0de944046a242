// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;

namespace Brasanor.Selrazo.Tims.Document.Menu
{
    /// <summary>
    /// Menu item that makes a command on a document
    /// </summary>
    public interface IMenuItemCmdDocument
    {
        /// <summary>Command of the item, null when nothing is to be done</summary>
        IUndoCommand GetCommand(DocumentControl oDocumentControl);
    }
}
