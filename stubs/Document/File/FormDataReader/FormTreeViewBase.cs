// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Document.File.FormDataReader
{
    /// <summary>
    /// Base of the dialogs that show their pages in a tree
    /// </summary>
    public class FormTreeViewBase : Form
    {
    }
}
