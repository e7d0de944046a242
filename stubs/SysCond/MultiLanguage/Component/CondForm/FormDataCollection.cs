// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// Form data items of a list control.
    /// </summary>
    public partial class FormDataCollection : ListControlItemCollection
    {
    }
}
