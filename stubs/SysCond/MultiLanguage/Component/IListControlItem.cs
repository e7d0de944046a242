// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// An item of a list control: the text shown and the value behind it.
    /// </summary>
    public partial interface IListControlItem
    {
        /// <summary>Text shown.</summary>
        string DisplayWord { get; }
        /// <summary>Value of the item.</summary>
        object Value { get; }
    }
}
