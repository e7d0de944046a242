// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Control.FrameSelection
{
    /// <summary>
    /// A selected frame and how it is selected
    /// </summary>
    public class SelectedFrame
    {
        /// <summary>Constructor</summary>
        public SelectedFrame(Frame oFrame, E_FrameStateType eSelectionType)
        {
            Frame = oFrame;
            SelectionType = eSelectionType;
        }

        /// <summary>Frame</summary>
        public Frame Frame { get; }
        /// <summary>How the frame is selected</summary>
        public E_FrameStateType SelectionType { get; set; }
    }
}
