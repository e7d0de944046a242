// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Document.Panel
{
    /// <summary>
    /// Result panel of a frame
    /// </summary>
    public class ResultControl : UserControl
    {
        /// <summary>Shows the settings of the frame</summary>
        public virtual void Setting()
        {
        }
    }
}
