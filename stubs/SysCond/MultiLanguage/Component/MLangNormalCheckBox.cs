// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A check box of the maker's control set.
    /// </summary>
    public partial class MLangNormalCheckBox : System.Windows.Forms.CheckBox
    {
    }
}
