/*
 * Lets a frame menu item return an IUndoCommand built for the given FrameContAna.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.MenuItem
{
    public interface IMenuItemCmdFrame
    {
        IUndoCommand GetCommand(FrameContAna oFrameContAna);
    }
}
