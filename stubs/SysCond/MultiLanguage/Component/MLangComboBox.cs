// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Collections.Generic;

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
            this.DataSource = null;
            this.DisplayMember = nameof(IListControlItem.DisplayWord);
            this.ValueMember = nameof(IListControlItem.Value);
            this.DataSource = new List<IListControlItem>(oList);
        }
    }
}
