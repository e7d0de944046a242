// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A text box editing a double value holder.
    /// </summary>
    public partial class MLangInputDouble : MLangInputDoubleBase
    {
    }
}
