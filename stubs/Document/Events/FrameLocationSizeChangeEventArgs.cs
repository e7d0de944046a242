// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// A frame was moved or resized
    /// </summary>
    public class FrameLocationSizeChangeEventArgs : FrameEventArgs
    {
        /// <summary>Constructor</summary>
        public FrameLocationSizeChangeEventArgs(Frame oFrame, bool tIsSizeChanged) : base(oFrame)
        {
            IsSizeChanged = tIsSizeChanged;
        }

        /// <summary>Whether the size changed (else only moved)</summary>
        public bool IsSizeChanged { get; }
    }
}
