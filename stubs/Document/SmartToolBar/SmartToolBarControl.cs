// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.Document.SmartToolBar
{
    /// <summary>
    /// Toolbar shown with a frame: hands the commands its buttons make to the host
    /// </summary>
    public class SmartToolBarControl : UserControl
    {
        /// <summary>Raised with a command to run and keep for undo</summary>
        public event EventHandler<CommandEventArgs> FireCommandEvent;
        /// <summary>Raised when a toolbar button is chosen</summary>
        public event EventHandler CommandSelected;

        /// <summary>Hands a command to the host</summary>
        protected void CommandItemEvent(IUndoCommand oCommand)
        {
            FireCommandEvent?.Invoke(this, new CommandEventArgs(oCommand));
        }

        /// <summary>Tells that a button was chosen</summary>
        protected void CommandSelect(C1.Win.C1Command.C1Command oCommand)
        {
            CommandSelected?.Invoke(oCommand, EventArgs.Empty);
        }

        /// <summary>Changes the icon size</summary>
        public virtual void ChangeIconSize(int nIconSize)
        {
        }

        /// <summary>Fits the toolbar to a size</summary>
        public virtual void ToolBarResize(int nWidth, int nHeight)
        {
            Width = nWidth;
            Height = nHeight;
        }
    }

    /// <summary>
    /// Command handed to the host
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        /// <summary>Constructor</summary>
        public CommandEventArgs(IUndoCommand oCommand)
        {
            Command = oCommand;
        }

        /// <summary>Command</summary>
        public IUndoCommand Command { get; }
    }
}
