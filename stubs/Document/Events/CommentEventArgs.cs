// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Events
{
    public partial class CommentEventArgs : System.EventArgs
    {
    }
}
