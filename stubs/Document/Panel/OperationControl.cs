// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Document.Panel
{
    /// <summary>
    /// Operation panel of a frame
    /// </summary>
    public class OperationControl : UserControl
    {
    }
}
