// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.Document.Control
{
    /// <summary>
    /// Undo / redo lists of a document
    /// </summary>
    public class UndoRedoManager
    {
        /// <summary>Undo list (last is newest)</summary>
        private readonly List<IUndoCommand> moUndoList = new List<IUndoCommand>();
        /// <summary>Redo list (last is newest)</summary>
        private readonly List<IUndoCommand> moRedoList = new List<IUndoCommand>();

        /// <summary>Whether a command can be undone</summary>
        public bool CanUndo { get { return moUndoList.Count > 0; } }
        /// <summary>Whether a command can be redone</summary>
        public bool CanRedo { get { return moRedoList.Count > 0; } }

        /// <summary>Keeps a command that has run; the redo list is dropped. A command array asking ClearBuffer clears both lists.</summary>
        public void Add(IUndoCommand oCommand)
        {
            if (oCommand == null) return;
            moRedoList.Clear();
            if ((oCommand as CommandArray)?.ClearBuffer == true)
            {
                moUndoList.Clear();
                return;
            }
            moUndoList.Add(oCommand);
        }

        /// <summary>Undoes the newest command</summary>
        public void Undo()
        {
            if (!CanUndo) return;
            IUndoCommand oCommand = moUndoList[moUndoList.Count - 1];
            moUndoList.RemoveAt(moUndoList.Count - 1);
            oCommand.Undo();
            moRedoList.Add(oCommand);
        }

        /// <summary>Runs again the newest undone command</summary>
        public void Redo()
        {
            if (!CanRedo) return;
            IUndoCommand oCommand = moRedoList[moRedoList.Count - 1];
            moRedoList.RemoveAt(moRedoList.Count - 1);
            oCommand.Execute();
            moUndoList.Add(oCommand);
        }

        /// <summary>Empties both lists</summary>
        public void UndoRedoBufferClear()
        {
            moUndoList.Clear();
            moRedoList.Clear();
        }
    }
}
