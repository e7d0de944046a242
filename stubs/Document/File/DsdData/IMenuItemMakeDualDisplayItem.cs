// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;

namespace Brasanor.Selrazo.Tims.Document.File.DsdData
{
    /// <summary>
    /// Menu item that makes the display items of dual data
    /// </summary>
    public interface IMenuItemMakeDualDisplayItem
    {
        /// <summary>Command making the display items</summary>
        IUndoCommand MakeDualDisplayItem(DocumentControl oDocumentControl);
    }
}
