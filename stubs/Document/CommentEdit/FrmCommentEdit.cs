// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.CommentEdit
{
    /// <summary>
    /// Dialog editing measure comments (the lot number here)
    /// </summary>
    public class FrmCommentEdit : Form
    {
        /// <summary>Comment edited</summary>
        private MeasureComment moComment = new MeasureComment();
        /// <summary>Lot number box</summary>
        private readonly TextBox moLotNumber = new TextBox { Dock = DockStyle.Top };

        /// <summary>Constructor</summary>
        public FrmCommentEdit()
        {
            Button oOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(moLotNumber);
            Controls.Add(oOk);
            AcceptButton = oOk;
        }

        /// <summary>Shows a copy of the comment</summary>
        public void InitData(MeasureComment oComment)
        {
            moComment = oComment.Clone();
            moLotNumber.Text = moComment.LotNumber;
        }

        /// <summary>Edited comment</summary>
        public MeasureComment CommentDataGet()
        {
            moComment.LotNumber = moLotNumber.Text;
            return moComment;
        }
    }
}
