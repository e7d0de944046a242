// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar
{
    /// <summary>
    /// Adds form data to a document; undo takes it out again.
    /// </summary>
    public partial class CommandCreateFormData : AbstractUndoCommand
    {
        /// <summary>
        /// A command adding form data to a document.
        /// </summary>
        public CommandCreateFormData(DocumentControl oDocumentControl, IFormData oFormData)
        {
            this.DocumentControl = oDocumentControl;
            this.FormData = oFormData;
        }

        /// <summary>The document the form data goes into.</summary>
        public DocumentControl DocumentControl { get; private set; }

        /// <summary>The form data added.</summary>
        public IFormData FormData { get; private set; }

        /// <summary>
        /// Adds the form data to the document.
        /// </summary>
        public override void Execute()
        {
            this.DocumentControl.AddFormData(this.FormData);
        }

        /// <summary>
        /// Takes the form data out of the document.
        /// </summary>
        public override void Undo()
        {
            this.DocumentControl.DeleteFormData(this.FormData);
        }
    }
}
