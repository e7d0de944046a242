/*
 * Lets the user pick calculation kinds from one category at a time and move them into an ordered
 * custom list of at most 20 entries, which can then be reordered with up and down buttons.
 * InitData keeps the object returned by Clone on the caller's page list. Every add, remove and
 * move edits the Custom entry of that object and then rebuilds or rearranges the two ListViews
 * from it. The left list shows the category chosen in the combo box, minus any kinds already in
 * the custom list, so a kind never appears on both sides. GetData must be called after the dialog
 * closes to hand the edited Custom entry back to the caller. Button states are recomputed after
 * each rebuild and on every selection change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcKindAddDel
{
    /// <summary>
    /// 良く使う計算種別グループ登録画面
    /// </summary>
    public partial class FrmCalcKindAddDel : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.FormCondSetButtonBase
    {
        /// <summary>
        /// Upper bound on entries in the custom list; btnAdd_Click refuses any add that would go
        /// past it.
        /// </summary>
        private const int ItemMax = 20;

        /// <summary>
        /// Entries for the category combo box, one per page that yields at least one process, each
        /// carrying its page type as the value.
        /// </summary>
        private ResKeyCollection moResKeyCollection = new ResKeyCollection();
        /// <summary>
        /// Icons for the left list, rebuilt together with its items so that item positions and icon
        /// positions match.
        /// </summary>
        private ImageList moSelectCalcKindImageList = new ImageList();
        private ImageList moCustomCalcKindImageList = new ImageList();
        /// <summary>
        /// Object returned by Clone in InitData; every edit in this form goes here, and the
        /// caller's list is only written through GetData.
        /// </summary>
        private ContAnaProcessPageList moContAnaProcessPageList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCalcKindAddDel()
        {
            InitializeComponent();

            //計算種別リストイメージリスト初期化
            moSelectCalcKindImageList.TransparentColor = Color.Transparent;
            // Both image lists use 16x16 icons and are attached as SmallImageList so the Details
            // view can show a process icon next to each name.
            moSelectCalcKindImageList.ImageSize = new Size(16, 16);
            this.lsvSelectCalcKind.SmallImageList = moSelectCalcKindImageList;

            //良く使う計算リストイメージリスト初期化
            moCustomCalcKindImageList.TransparentColor = Color.Transparent;
            moCustomCalcKindImageList.ImageSize = new Size(16, 16);
            this.lsvCustomCalcKind.SmallImageList = moCustomCalcKindImageList;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj">良く使う計算種別リスト</param>
        public void InitData(ContAnaProcessPageList obj)
        {
            this.moContAnaProcessPageList = obj.Clone();

            //分類
            MakePageTitleList();
            // Order matters: the combo is filled before the list builders run, because
            // MakeSelectCalcKindListView reads its SelectedValue as the category to show.
            this.cboCalcKind.ResKeyList(this.moResKeyCollection);
            // Null means nothing is preselected in either list on first display.
            MakeSelectCalcKindListView(null);
            MakeCustomCalcKindListView(null);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj">良く使う計算種別リスト</param>
        public void GetData(ContAnaProcessPageList obj)
        {
            // Only the Custom entry is handed back; the other pages of the working list are not
            // written to obj.
            obj.List[E_FunctionProcessType.Custom].Copy(this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom]);
        }

        /// <summary>
        /// 値表示
        /// </summary>
        protected override void DisplayValue()
        {
            // A width of -1 sizes each single header-less column to its longest item; this runs
            // after every rebuild so long names are not cut off.
            lsvSelectCalcKind.Columns[0].Width = -1;
            lsvCustomCalcKind.Columns[0].Width = -1;
        }

        /// <summary>
        /// 値更新
        /// </summary>
        protected override void ApplyData()
        {
        }

        /// <summary>
        /// 計算種別名リスト作成
        /// </summary>
        private void MakePageTitleList()
        {
            // Cleared first so repeated calls do not duplicate combo entries.
            this.moResKeyCollection.Clear();

            foreach (E_FunctionProcessType pageType in this.moContAnaProcessPageList.List.Keys)
            {
                // Pages that are not ContAnaProcessPage come back null from the as cast and are
                // left out of the combo.
                ContAnaProcessPage page = this.moContAnaProcessPageList.List[pageType] as ContAnaProcessPage;

                if (page != null)
                {
                    List<IContAnaProcess> processList = page.MakeProcessList(this.moContAnaProcessPageList);

                    // A category with no processes is skipped, so the combo never offers an empty
                    // left list.
                    if (0 < processList.Count)
                    {
                        this.moResKeyCollection.Add(new ResKeyListItem(page.ProcessTitle, pageType));
                    }
                }
            }
        }

        /// <summary>
        /// 計算種別リスト１登録
        /// </summary>
        private void MakeSelectCalcKindListView(List<E_ContAnaProcessType> oSelectList)
        {
            //計算種別リスト初期化
            moSelectCalcKindImageList.Images.Clear();
            // Images are cleared together with the items, so the image count restarts at zero
            // along with the item count.
            lsvSelectCalcKind.Items.Clear();

            //良く使う計算リスト
            CustomProcessList customPageList = (CustomProcessList)this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom];

            //計算種別リスト
            E_FunctionProcessType SelectCalcKindType = (E_FunctionProcessType)cboCalcKind.SelectedValue;
            // The category is the combo's selected value, cast back to the page type stored by
            // MakePageTitleList.
            List<IContAnaProcess> processList = this.moContAnaProcessPageList.List[SelectCalcKindType].MakeProcessList(this.moContAnaProcessPageList);

            //計算種別リスト１登録
            foreach (BaseContAnaProcess process in processList)
            {
                // Kinds already in the custom list are left out, so an added kind disappears from
                // this list and a removed one comes back.
                if (!customPageList.List.Contains(process.ProcessType))
                {
                    // The current item count is passed in and the icon is appended right after, so
                    // that count is the position of this item's icon in the image list.
                    ProcessSelectListViewItem targetItem = new ProcessSelectListViewItem(this.lsvSelectCalcKind.Items.Count, process);
                    this.lsvSelectCalcKind.Items.Add(targetItem);
                    this.lsvSelectCalcKind.SmallImageList.Images.Add(process.Icon);

                    // Reselects the kinds the caller names, for example those just removed from
                    // the custom list; names that are not in this category match nothing.
                    if (oSelectList != null && oSelectList.Contains(process.ProcessType))
                    {
                        targetItem.Selected = true;
                        targetItem.Focused = true;
                    }
                }
            }

            // Refits the column, then the buttons, since the rebuild cleared any earlier
            // selection.
            DisplayValue();

            //ボタン状態更新
            UpdateButtonStatus();
        }

        /// <summary>
        /// 良く使う計算リスト登録
        /// </summary>
        private void MakeCustomCalcKindListView(List<E_ContAnaProcessType> oSelectList)
        {
            //良く使う計算リスト初期化
            moCustomCalcKindImageList.Images.Clear();
            lsvCustomCalcKind.Items.Clear();

            //良く使う計算リスト
            List<IContAnaProcess> processList = this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom].MakeProcessList(this.moContAnaProcessPageList);

            //良く使う計算リスト登録
            foreach (BaseContAnaProcess process in processList)
            {
                // Items follow the order MakeProcessList returns for the Custom page; the move
                // handlers rely on this when they use the ListView index as the index into the
                // custom list.
                ProcessSelectListViewItem targetItem = new ProcessSelectListViewItem(lsvCustomCalcKind.Items.Count, process);
                lsvCustomCalcKind.Items.Add(targetItem);
                lsvCustomCalcKind.SmallImageList.Images.Add(process.Icon);

                // Keeps the kinds just added selected, so the user sees where they landed and can
                // move them at once.
                if (oSelectList != null && oSelectList.Contains(process.ProcessType))
                {
                    targetItem.Selected = true;
                    targetItem.Focused = true;
                }
            }

            DisplayValue();

            //ボタン状態更新
            UpdateButtonStatus();
        }

        /// <summary>
        /// ボタン状態更新
        /// </summary>
        private void UpdateButtonStatus()
        {
            // Add needs at least one selection on the left.
            if (0 < this.lsvSelectCalcKind.SelectedItems.Count)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }

            //良く使う計算リスト
            if (0 < this.lsvCustomCalcKind.SelectedItems.Count)
            {
                btnRemove.Enabled = true;

                // Moving needs exactly one selected item in a list of two or more; a single item
                // or a multi-selection turns both arrows off.
                if (1 == this.lsvCustomCalcKind.Items.Count)
                {
                    btnMoveUp.Enabled = false;
                    btnMoveDown.Enabled = false;
                }
                else if (1 < this.lsvCustomCalcKind.SelectedItems.Count)
                {
                    btnMoveUp.Enabled = false;
                    btnMoveDown.Enabled = false;
                }
                else
                {
                    // The top item can only go down and the bottom item only up; for example, in a
                    // list of 5, index 0 enables down only, index 4 enables up only, and indices 1
                    // to 3 enable both.
                    if (this.lsvCustomCalcKind.Items.IndexOf(this.lsvCustomCalcKind.SelectedItems[0]) == 0)
                    {
                        btnMoveUp.Enabled = false;
                        btnMoveDown.Enabled = true;
                    }
                    else if (this.lsvCustomCalcKind.Items.Count - 1 == this.lsvCustomCalcKind.Items.IndexOf(this.lsvCustomCalcKind.SelectedItems[0]))
                    {
                        btnMoveUp.Enabled = true;
                        btnMoveDown.Enabled = false;
                    }
                    else
                    {
                        btnMoveUp.Enabled = true;
                        btnMoveDown.Enabled = true;
                    }
                }
            }
            else
            {
                // With nothing selected on the right, remove and both arrows are off.
                btnRemove.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }
        }

        #region イベント

        /// <summary>
        /// 計算種別変更イベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void cboCalcKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the left list depends on the category; the custom list is left as is.
            MakeSelectCalcKindListView(null);
        }

        /// <summary>
        /// 計算種別一覧選択変更イベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void lsvListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both lists share this handler, so a selection change in either one refreshes all
            // four buttons.
            UpdateButtonStatus();
        }

        /// <summary>
        /// 追加ボタンイベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CustomProcessList customPageList = (CustomProcessList)this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom];
            int currentCount = lsvCustomCalcKind.Items.Count;
            // The resulting count is checked before anything changes; for example, 18 custom items
            // plus 3 selected gives 21, which is over 20, so a message is shown and nothing is
            // added, while 17 plus 3 is allowed.
            int totalCount = currentCount + lsvSelectCalcKind.SelectedItems.Count;

            if (totalCount > ItemMax)
            {
                //メッセージボックス表示
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0126100");
                return;
            }

            List<E_ContAnaProcessType> SelectList = new List<E_ContAnaProcessType>();

            // Selected kinds are appended to the end of the custom list in the order SelectedItems
            // returns them.
            foreach (ProcessSelectListViewItem item in this.lsvSelectCalcKind.SelectedItems)
            {
                customPageList.Add(item.Process.ProcessType);
                SelectList.Add(item.Process.ProcessType);
            }

            //計算種別リスト１登録
            MakeSelectCalcKindListView(null);

            // 良く使う計算リスト登録
            MakeCustomCalcKindListView(SelectList);

            // Focus moves to the custom list, where the added kinds are now selected.
            lsvCustomCalcKind.Focus();
        }

        /// <summary>
        /// 削除ボタンイベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            CustomProcessList customPageList = (CustomProcessList)this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom];
            List<E_ContAnaProcessType> RemoveList = new List<E_ContAnaProcessType>();

            foreach (ProcessSelectListViewItem item in this.lsvCustomCalcKind.SelectedItems)
            {
                // Each selected kind is dropped from the custom list; the left list is then
                // rebuilt with those kinds selected if they belong to the current category.
                customPageList.Remove(item.Process.ProcessType);
                RemoveList.Add(item.Process.ProcessType);
            }

            //計算種別リスト１登録
            MakeSelectCalcKindListView(RemoveList);

            // 良く使う計算リスト登録
            MakeCustomCalcKindListView(null);

            lsvSelectCalcKind.Focus();
        }

        /// <summary>
        /// 上へ移動ボタンイベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            CustomProcessList customPageList = (CustomProcessList)this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom];
            // Assumes exactly one selected item that is not at the top, which UpdateButtonStatus
            // guarantees by disabling this button otherwise.
            ListViewItem selectedItem = this.lsvCustomCalcKind.SelectedItems[0];
            ProcessSelectListViewItem targetItem = (ProcessSelectListViewItem)selectedItem;
            int selectedIndex = this.lsvCustomCalcKind.SelectedIndices[0];

            //選択した項目をリストから削除
            this.lsvCustomCalcKind.Items.RemoveAt(selectedIndex);
            // The ListView and the custom list are changed the same way so their orders stay
            // equal; for example, index 2 is removed and reinserted at 1, swapping places with the
            // item above.
            customPageList.Remove(targetItem.Process.ProcessType);

            //選択した項目を移動
            this.lsvCustomCalcKind.Items.Insert(selectedIndex - 1, selectedItem);
            customPageList.Insert(selectedIndex - 1, targetItem.Process.ProcessType);
            // Re-selecting the moved item lets repeated clicks keep moving the same entry.
            selectedItem.Selected = true;
            selectedItem.Focused = true;

            this.lsvCustomCalcKind.Focus();
        }

        /// <summary>
        /// 下へ移動ボタンイベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            CustomProcessList customPageList = (CustomProcessList)this.moContAnaProcessPageList.List[E_FunctionProcessType.Custom];
            ListViewItem selectedItem = this.lsvCustomCalcKind.SelectedItems[0];
            ProcessSelectListViewItem targetItem = (ProcessSelectListViewItem)selectedItem;
            // Same single-selection precondition as move up, except the item must not be at the
            // bottom.
            int selectedIndex = this.lsvCustomCalcKind.SelectedIndices[0];

            //選択した項目をリストから削除
            this.lsvCustomCalcKind.Items.RemoveAt(selectedIndex);
            customPageList.Remove(targetItem.Process.ProcessType);

            //選択した項目を移動
            if (selectedIndex + 1 == this.lsvCustomCalcKind.Items.Count)
            {
                this.lsvCustomCalcKind.Items.Add(selectedItem);
                customPageList.Add(targetItem.Process.ProcessType);
            }
            else
            {
                // Otherwise the item goes one place below its old spot; for example, index 1 of 5
                // is reinserted at 2.
                this.lsvCustomCalcKind.Items.Insert(selectedIndex + 1, selectedItem);
                customPageList.Insert(selectedIndex + 1, targetItem.Process.ProcessType);
            }

            selectedItem.Selected = true;
            selectedItem.Focused = true;

            this.lsvCustomCalcKind.Focus();
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// <param name="disposing">true:マネージ＆アンマネージリソースを解放する、false:アンマネージリソースを解放する</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The form creates both image lists itself and they are not in components, so they are
            // disposed here.
            if (disposing && moSelectCalcKindImageList != null)
            {
                moSelectCalcKindImageList.Dispose();
            }

            if (disposing && moCustomCalcKindImageList != null)
            {
                moCustomCalcKindImageList.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
