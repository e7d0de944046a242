// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// Event about a frame
    /// </summary>
    public class FrameEventArgs : EventArgs
    {
        /// <summary>Constructor</summary>
        public FrameEventArgs(Frame oFrame)
        {
            Frame = oFrame;
        }

        /// <summary>Frame</summary>
        public Frame Frame { get; }
    }
}
