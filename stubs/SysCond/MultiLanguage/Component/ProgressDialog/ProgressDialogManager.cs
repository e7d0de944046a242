// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ProgressDialog
{
    public partial class ProgressDialogManager
    {
    }
}
