// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Command that also acts on a double click
    /// </summary>
    public interface IDblClickCommand
    {
        /// <summary>Double click action</summary>
        void DblClick();
    }
}
