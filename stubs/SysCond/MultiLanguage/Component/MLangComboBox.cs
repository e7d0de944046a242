// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box showing list items (their DisplayWord) and selecting their Value.
    /// </summary>
    public partial class MLangComboBox : MLangNormalComboBox
    {
        /// <summary>
        /// Shows the items of a list.
        /// </summary>
        public void ResKeyList(ListControlItemCollection oList)
        {
            this.DisplayMember = nameof(IListControlItem.DisplayWord);
            this.Refill(oList);
            // Like a bound list, the first entry is selected once the list is set.
            this.SelectedIndex = this.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>The value of the selected item (null when none); setting it selects the item with that value.</summary>
        public new object SelectedValue
        {
            get { return (this.SelectedItem as IListControlItem)?.Value; }
            set
            {
                for (int lnIndex = 0; lnIndex < this.Items.Count; lnIndex++)
                {
                    if (Equals(((IListControlItem)this.Items[lnIndex]).Value, value))
                    {
                        this.SelectedIndex = lnIndex;
                        return;
                    }
                }
                this.SelectedIndex = -1;
            }
        }
    }
}
