// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Base of the undoable commands
    /// </summary>
    public abstract class AbstractUndoCommand : IUndoCommand
    {
        /// <summary>Runs the command</summary>
        public abstract void Execute();

        /// <summary>Undoes the command</summary>
        public abstract void Undo();

        /// <summary>Whether the command edits the document</summary>
        public virtual bool IsEdit()
        {
            return true;
        }

        /// <summary>Whether the frame selection is cleared when the command runs</summary>
        public virtual bool IsSelectFrameClear
        {
            get { return false; }
        }

        /// <summary>Frame the command works on</summary>
        public virtual Frame TargetFrame
        {
            get { return null; }
        }
    }
}
