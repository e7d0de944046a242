// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.CommentEdit
{
    /// <summary>
    /// Change of the measure comments of form data
    /// </summary>
    public class CommandCommentsEdit : AbstractUndoCommand
    {
        /// <summary>Comments changed</summary>
        private readonly MeasureComment moTarget;
        /// <summary>Comments before</summary>
        private readonly MeasureComment moOld;
        /// <summary>Comments after</summary>
        private readonly MeasureComment moNew;

        /// <summary>Constructor</summary>
        public CommandCommentsEdit(IFormData oFormData, MeasureComment oNew)
        {
            moTarget = oFormData.MeasureComments;
            moOld = moTarget.Clone();
            moNew = oNew.Clone();
        }

        /// <summary>Applies the new comments</summary>
        public override void Execute()
        {
            moTarget.Copy(moNew);
        }

        /// <summary>Puts back the comments before</summary>
        public override void Undo()
        {
            moTarget.Copy(moOld);
        }
    }
}
