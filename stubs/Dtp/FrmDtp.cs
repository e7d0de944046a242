// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp
{
    /// <summary>
    /// The page editor's main window; the module's dialogs take an open one as their owner.
    /// </summary>
    public partial class FrmDtp : System.Windows.Forms.Form
    {
    }
}
