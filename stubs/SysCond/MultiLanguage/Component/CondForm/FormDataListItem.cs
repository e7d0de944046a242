// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A form data item of a list control: its name and the data.
    /// </summary>
    public partial class FormDataListItem : IListControlItem
    {
        /// <summary>
        /// Makes an item from the name shown and the data.
        /// </summary>
        public FormDataListItem(string sDisplayWord, object oValue)
        {
            this.DisplayWord = sDisplayWord;
            this.Value = oValue;
        }

        /// <summary>Text shown.</summary>
        public string DisplayWord { get; }
        /// <summary>The data.</summary>
        public object Value { get; }
    }
}
