// Stand-in for the host program's Dtp page editor (not in this tree): the command behind MenuItemElementDisplay.
using System.Drawing;
using System.Linq;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Control.FrameSelection;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay
{
    /// <summary>
    /// Puts a frame on a document and selects it; undo takes it off again.
    /// </summary>
    internal sealed class CommandCreateFrame : AbstractUndoCommand
    {
        private readonly DocumentControl moDocumentControl;
        private readonly Frame moFrame;

        /// <summary>
        /// A command putting a frame on a document.
        /// </summary>
        internal CommandCreateFrame(DocumentControl oDocumentControl, Frame oFrame)
        {
            this.moDocumentControl = oDocumentControl;
            this.moFrame = oFrame;
        }

        /// <summary>The frame put on the document.</summary>
        public override Frame TargetFrame
        {
            get { return this.moFrame; }
        }

        /// <summary>
        /// Puts the frame on the document below the frames already there, selects it and brings it up to date with its data.
        /// </summary>
        public override void Execute()
        {
            this.moFrame.Location = new PointF(this.moFrame.Location.X, (float)this.moDocumentControl.Document.FrameList.Select(o => o.Top + o.Height).DefaultIfEmpty(this.moFrame.Top).Max());
            this.moFrame.Document = this.moDocumentControl.Document;
            this.moDocumentControl.Document.FrameList.Add(this.moFrame);
            this.moDocumentControl.SelectFrame(this.moFrame, E_FrameStateType.EntireSelected);
            this.moFrame.BeforeDisplay();
            this.moFrame.UpdateCalc(false, false);
        }

        /// <summary>
        /// Takes the frame off the document.
        /// </summary>
        public override void Undo()
        {
            this.moDocumentControl.SelectFrameClear();
            this.moDocumentControl.Document.FrameList.Remove(this.moFrame);
        }
    }
}
