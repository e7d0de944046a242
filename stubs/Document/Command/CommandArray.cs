// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Ordered list of commands run as one: Execute runs them in order, Undo undoes them in reverse order
    /// </summary>
    public class CommandArray : IUndoCommand
    {
        #region ----- Variable -----
        /// <summary>Commands</summary>
        private readonly List<IUndoCommand> moCommandList = new List<IUndoCommand>();
        /// <summary>Whether the frame selection is cleared</summary>
        private readonly bool mtIsSelectFrameClear;
        /// <summary>Target frame</summary>
        private readonly Frame moTargetFrame;
        #endregion

        #region ----- Constructor -----
        /// <summary>Constructor</summary>
        public CommandArray(bool tIsSelectFrameClear, Frame oTargetFrame = null)
        {
            mtIsSelectFrameClear = tIsSelectFrameClear;
            moTargetFrame = oTargetFrame;
        }
        #endregion

        #region ----- Property -----
        /// <summary>Commands in run order</summary>
        public List<IUndoCommand> CommandList
        {
            get { return moCommandList; }
        }

        /// <summary>Whether the undo buffer is cleared after this array</summary>
        public bool ClearBuffer { get; set; }

        /// <summary>Whether the frame selection is cleared</summary>
        public bool IsSelectFrameClear
        {
            get { return mtIsSelectFrameClear; }
        }

        /// <summary>Target frame: the given one, else the first command's</summary>
        public Frame TargetFrame
        {
            get
            {
                if (moTargetFrame != null) return moTargetFrame;
                foreach (IUndoCommand oCommand in moCommandList)
                {
                    if (oCommand.TargetFrame != null) return oCommand.TargetFrame;
                }
                return null;
            }
        }
        #endregion

        #region ----- Method -----
        /// <summary>Adds a command (null is ignored)</summary>
        public void Add(IUndoCommand oCommand)
        {
            if (oCommand != null) moCommandList.Add(oCommand);
        }

        /// <summary>Removes every command</summary>
        public void Clear()
        {
            moCommandList.Clear();
        }

        /// <summary>Runs the commands in order</summary>
        public void Execute()
        {
            foreach (IUndoCommand oCommand in moCommandList.ToArray())
            {
                oCommand.Execute();
            }
        }

        /// <summary>Undoes the commands in reverse order</summary>
        public void Undo()
        {
            for (int nIndex = moCommandList.Count - 1; nIndex >= 0; nIndex--)
            {
                moCommandList[nIndex].Undo();
            }
        }

        /// <summary>Whether any command edits the document</summary>
        public bool IsEdit()
        {
            return moCommandList.Exists(o => o.IsEdit());
        }
        #endregion
    }
}
