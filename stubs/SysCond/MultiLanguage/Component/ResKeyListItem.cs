// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A list item shown as the text of a resource key.
    /// </summary>
    public partial class ResKeyListItem : IListControlItem
    {
        /// <summary>
        /// Makes an item from a resource key and its value.
        /// </summary>
        public ResKeyListItem(string sResKey, object oValue)
        {
            this.ResKey = sResKey;
            this.Value = oValue;
        }

        /// <summary>Resource key of the text.</summary>
        public string ResKey { get; }
        /// <summary>Value of the item.</summary>
        public object Value { get; }
        /// <summary>Text shown.</summary>
        public string DisplayWord { get { return ResManager.GetString(this.ResKey); } }
    }
}
