// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A radio button of the maker's control set.
    /// </summary>
    public partial class MLangNormalRadioButton : System.Windows.Forms.RadioButton
    {
    }
}
