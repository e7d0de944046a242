// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Undoable command of the document
    /// </summary>
    public interface IUndoCommand
    {
        /// <summary>Runs the command</summary>
        void Execute();
        /// <summary>Undoes the command</summary>
        void Undo();
        /// <summary>Whether the command edits the document</summary>
        bool IsEdit();
        /// <summary>Whether the frame selection is cleared when the command runs</summary>
        bool IsSelectFrameClear { get; }
        /// <summary>Frame the command works on</summary>
        Frame TargetFrame { get; }
    }
}
