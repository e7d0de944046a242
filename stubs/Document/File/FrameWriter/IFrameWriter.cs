// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.Document.File.FrameWriter
{
    /// <summary>
    /// Writer of a frame into a file kind (the host's save of a frame)
    /// </summary>
    public partial interface IFrameWriter
    {
        /// <summary>File dialog filter of the kind</summary>
        IDialogFilter Filter { get; }
        /// <summary>Writes the frame into the file</summary>
        void Write(string sFileName, Frame oFrame);
    }
}
