// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box of the maker's control set.
    /// </summary>
    public partial class MLangNormalComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>True: the height may be set apart from the font.</summary>
        public bool CanResizeHeight { get; set; }
    }
}
