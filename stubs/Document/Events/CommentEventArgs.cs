// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// Comment shown for the cursor
    /// </summary>
    public class CommentEventArgs : EventArgs
    {
        /// <summary>Constructor</summary>
        public CommentEventArgs(string sComment)
        {
            Comment = sComment;
        }

        /// <summary>Comment</summary>
        public string Comment { get; }
    }
}
