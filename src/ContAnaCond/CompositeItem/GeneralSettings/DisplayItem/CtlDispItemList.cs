/*
 * Two list views hold the candidate display items on the left and the chosen ones on the right.
 * InitData fills both, the add and remove buttons move the selected entries from one list to the
 * other, and the up and down buttons reorder one chosen entry. GetData reads the chosen list back,
 * in its current order, as enum values parsed from each entry's Name key. After InitData, and
 * after every selection change in either list, UpdateButtonStatus sets which buttons are enabled,
 * and the click handlers rely on that.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem
{
    /// <summary>表示項目リスト</summary>
    public partial class CtlDispItemList : UserControl
    {
        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        public CtlDispItemList()
        {
            InitializeComponent();
        }
        #endregion
        #region メソッド

        /// <summary>データ取得メソッド</summary>
        /// <returns>表示項目リスト</returns>
        public Brasanor.Selrazo.Tims.SerializationTools.Collections.SerializableCollection<DisplayItemsInfo.E_DisplayItems> GetData
        {
            get
            {            
                // Each entry's Name is the DispItemKey string given in InitData, and this
                // converter turns it back into the enum value; an empty chosen list yields an
                // empty collection.
                RecodeDataDispItem tmpDisp = new RecodeDataDispItem();
                Brasanor.Selrazo.Tims.SerializationTools.Collections.SerializableCollection<DisplayItemsInfo.E_DisplayItems> buffDispItems = new Brasanor.Selrazo.Tims.SerializationTools.Collections.SerializableCollection<DisplayItemsInfo.E_DisplayItems>();
                // The result follows the visible order of the chosen list, so the up and down
                // buttons decide the order of the returned items.
                foreach (ListViewItem item in lsvDispItemList.Items)
                {
                    buffDispItems.Add(tmpDisp.ConvertEnumStringToEnumDisplayItems(item.Name));
                }
                return buffDispItems;
            }
        }
        /// <summary>初期化</summary>
        /// <param name="oSelectionItem">表示項目候補</param>
        /// <param name="oDispItem">項目する表示項目</param>
        public void InitData(List<RecodeDataDispItem> oSelectionItem, List<RecodeDataDispItem> oDispItem)
        {
            lsvSelectableDispItemList.SmallImageList = CommonFrame.DispItemIcons.ImageListContAna();
            lsvDispItemList.SmallImageList = CommonFrame.DispItemIcons.ImageListContAna();
           // Entries are keyed by DispItemKey.ToString(), and the icon is found by the same key;
           // ImageList.IndexOfKey returns -1 for a missing key, so that entry shows no icon.
           foreach (RecodeDataDispItem item in oSelectionItem)
           {
               lsvSelectableDispItemList.Items.Add(item.DispItemKey.ToString(), item.DispItemName, lsvSelectableDispItemList.SmallImageList.Images.IndexOfKey(item.DispItemKey.ToString()));
            }
            foreach (RecodeDataDispItem item in oDispItem)
            {
                lsvDispItemList.Items.Add(item.DispItemKey.ToString(), item.DispItemName, lsvDispItemList.SmallImageList.Images.IndexOfKey(item.DispItemKey.ToString()));
            }
            // Sets the buttons for the freshly filled lists, since no selection event has fired
            // yet.
            UpdateButtonStatus();
        }
        private void lsvListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonStatus();
        }
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // The old count is the index the first appended entry will get; with 3 chosen entries
            // and 2 candidates selected, the new entries land at 3 and 4.
            int focusedItemIndex = this.lsvDispItemList.Items.Count;
            //フォーカスを見えなくする
            if(this.lsvDispItemList.FocusedItem != null)
            {
                // Clears the old focus so that only the first added entry shows focus afterwards.
                this.lsvDispItemList.FocusedItem.Focused = false;
            }
            foreach (ListViewItem item in lsvSelectableDispItemList.SelectedItems)
            {
                lsvDispItemList.Items.Add(item.Name, item.Text, item.ImageIndex);
            }
            // Removes from the highest selected index down, because removing a lower one first
            // would shift the later indices and the wrong entries would go.
            for (int i = lsvSelectableDispItemList.SelectedIndices.Count; i > 0; i--)
            {
                lsvSelectableDispItemList.Items.RemoveAt(lsvSelectableDispItemList.SelectedIndices[i - 1]);
            }
            //表示項目の選択を解除する
            foreach (ListViewItem selectedItem in lsvDispItemList.SelectedItems)
            {
                selectedItem.Selected = false;
            }
            // Selects only the newly appended range, e.g. indices 3 and 4 in the example above.
            for (int i = focusedItemIndex; i < lsvDispItemList.Items.Count; i++)
            {
                lsvDispItemList.Items[i].Selected = true;
            }

            //追加された項目の先頭にフォーカスを設定する
            this.lsvDispItemList.Focus();
            // The button is enabled only while the candidate list has a selection, so at least one
            // entry was appended and this index exists.
            this.lsvDispItemList.Items[focusedItemIndex].Focused = true;
         }
        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            // The old candidate count is where the first returned entry lands, mirroring the add
            // handler.
            int focusedItemIndex =  this.lsvSelectableDispItemList.Items.Count;
            //フォーカスを見えなくする
            if(this.lsvSelectableDispItemList.FocusedItem != null)
            {
                this.lsvSelectableDispItemList.FocusedItem.Focused = false;
            }
            foreach (ListViewItem item in lsvDispItemList.SelectedItems)
            {
                lsvSelectableDispItemList.Items.Add(item.Name, item.Text, item.ImageIndex);
            }
            //表示項目リストから項目を削除（複数）
            for (int i = lsvDispItemList.SelectedIndices.Count; i > 0; i--)
            {
                // Removes from the highest index down for the same reason as in the add handler.
                lsvDispItemList.Items.RemoveAt(lsvDispItemList.SelectedIndices[i - 1]);
            }
            //選択可能項目の選択を解除する
            foreach (ListViewItem selectedItem in lsvSelectableDispItemList.SelectedItems)
            {
                selectedItem.Selected = false;
            }
            for (int i = focusedItemIndex; i < lsvSelectableDispItemList.Items.Count; i++)
            {
                lsvSelectableDispItemList.Items[i].Selected = true;
            }
            //削除された項目の先頭にフォーカスを設定する
            this.lsvSelectableDispItemList.Focus();
            // At least one chosen entry was selected for this button to be enabled, so this index
            // exists.
            this.lsvSelectableDispItemList.Items[focusedItemIndex].Focused = true;
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
         {
             //処理中項目
             ListViewItem upItem          = lsvDispItemList.SelectedItems[0];
             // UpdateButtonStatus enables this button only with exactly one entry selected that is
             // not first, so the index is at least 1; index 2 is removed and reinserted at 1.
             int upItemIndex                = lsvDispItemList.SelectedIndices[0];
             lsvDispItemList.Items.RemoveAt(upItemIndex);
             lsvDispItemList.Items.Insert(upItemIndex - 1, upItem);
         }
        private void btnMoveDown_Click(object sender, EventArgs e)
         {
             //処理中項目
             ListViewItem downItem        = lsvDispItemList.SelectedItems[0];
             int downItemIndex = lsvDispItemList.SelectedIndices[0];
             lsvDispItemList.Items.RemoveAt(downItemIndex);
              // After the removal the count has dropped by one; with 4 entries and index 2 moved,
              // 3 remain and 2 + 1 == 3, so the entry is appended as the last one.
              if (downItemIndex + 1 == lsvDispItemList.Items.Count)
              {
                  lsvDispItemList.Items.Add(downItem);
                  return;
              }
              // Otherwise the entry goes one place further down, e.g. index 1 of 4 is reinserted
              // at 2.
              lsvDispItemList.Items.Insert(downItemIndex + 1, downItem);
         }

        /// <summary>ボタン押下可否更新メソッド</summary>
        private void UpdateButtonStatus()
        {
            //表示項目追加ボタン
            if (0 < lsvSelectableDispItemList.SelectedItems.Count)
            {
                // Adding needs at least one candidate selected.
                this.btnAddItem.Enabled = true;
            }
            else
            {
                this.btnAddItem.Enabled = false;
            }
            //表示項目削除ボタン
            if (0 < lsvDispItemList.SelectedItems.Count)
            {
                this.btnRemoveItem.Enabled = true;
                //項目が一つの場合
                if (1 == lsvDispItemList.Items.Count)
                {
                    this.btnMoveUp.Enabled     = false;
                    this.btnMoveDown.Enabled   = false;
                    return;
                }
                //表示項目を複数選択した場合
                if (1 < lsvDispItemList.SelectedItems.Count)
                {
                    this.btnMoveUp.Enabled     = false;
                    this.btnMoveDown.Enabled   = false;
                    return;
                }
                //先頭項目が選択されている場合
                if (0 == lsvDispItemList.Items.IndexOf(lsvDispItemList.SelectedItems[0]))
                {
                    this.btnMoveUp.Enabled     = false;
                    this.btnMoveDown.Enabled   = true;
                    return;
                }
                //最終項目が選択されている場合
                if ((lsvDispItemList.Items.Count - 1) == lsvDispItemList.Items.IndexOf(lsvDispItemList.SelectedItems[0]))
                {
                    this.btnMoveUp.Enabled     = true;
                    this.btnMoveDown.Enabled   = false;
                    return;
                }
                // A single selected entry in the middle can move either way.
                this.btnMoveUp.Enabled     = true;
                this.btnMoveDown.Enabled   = true;
                return;
            }
            // With nothing chosen selected, remove and both move buttons are disabled.
            this.btnRemoveItem.Enabled = false;
            this.btnMoveUp.Enabled     = false;
            this.btnMoveDown.Enabled   = false;
            return;
         }
        #endregion
    }
}
