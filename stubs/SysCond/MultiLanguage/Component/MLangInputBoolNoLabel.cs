// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A check box without text editing a bool value holder.
    /// </summary>
    public partial class MLangInputBoolNoLabel : MLangInputBool
    {
    }
}
