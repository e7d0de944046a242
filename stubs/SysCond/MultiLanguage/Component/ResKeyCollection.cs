// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// Items of a list control shown through resource keys.
    /// </summary>
    public partial class ResKeyCollection : ListControlItemCollection
    {
    }
}
