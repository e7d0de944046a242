/*
 * List view for process pages that turns a left press and release over the same item into an
 * ItemClickEvent followed by one forced ItemActivate. It otherwise suppresses the control's own
 * activation and any selection change not caused by the left button. Mouse down remembers the
 * selected item and the item under the cursor; mouse up compares them, then restores the selection
 * to the remembered item if it is a selectable process item, or clears selection and focus.
 * Leaving the control while pressed runs the mouse up path with no button, so that press never
 * counts as a click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// 処理ページ用ListBox
    /// </summary>
    public class ProcessPageListView : ListView
    {
        #region ItemClickEvent

        /// <summary>
        /// アイテムクリックイベント
        /// </summary>
        public event EventHandler<EventArgs> ItemClickEvent;

        /// <summary>
        /// アイテムクリックイベント 発行
        /// </summary>
        private void OnItemClick()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null reference.
            var oHandler = ItemClickEvent;
            if (oHandler != null)
            {
                oHandler(this, System.EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// マウスボタン情報
        /// </summary>
        private MouseButtons meMouseButtons;

        /// <summary>
        /// 前回選択リスト
        /// </summary>
        private ListViewItem moLastListViewItem = null;

        /// <summary>
        /// 選択リスト
        /// </summary>
        private ListViewItem moSelectListViewItem = null;

        /// <summary>
        /// 有効フラグ
        /// </summary>
        private bool mtActivate = false;

        /// <summary>
        /// マウスダウンフラグ
        /// </summary>
        private bool mtMouseDown = false;

        /// <summary>
        /// クラスの初期化を行います。
        /// </summary>
        public ProcessPageListView()
        {
            // Also hooks up the MouseDown, MouseUp and MouseLeave handlers that drive click
            // detection.
            InitializeComponent();
        }

        /// <summary>
        /// リストの選択チェックを行います。
        /// </summary>
        /// <param name="obj">ListViewItem</param>
        /// <returns>true - 成功／false - 失敗</returns>
        private bool IsSelectCheck(ListViewItem obj)
        {
            // ProcessSelectListViewItem以外は選択不可としている。
            if (obj == null)
            {
                return false;
            }
            // Only ProcessSelectListViewItem entries whose process has calculation point input
            // count as selectable; null or any other item type returns false.
            var item = obj as ProcessSelectListViewItem;
            if (item != null)
            {
                // 入力情報がなければ、選択不可とする。
                if (!item.Process.HasCalcPointInput)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        #region 処理ページのリスト

        /// <summary>
        /// mtActivate is true only during the forced call in the mouse up handler. Activation
        /// raised by the ListView itself, such as by double-click or keyboard, is therefore
        /// dropped, and ItemActivate fires once per detected left click.
        /// </summary>
        protected override void OnItemActivate(EventArgs e)
        {
            if (meMouseButtons == MouseButtons.Left && mtActivate == true)
            {
                base.OnItemActivate(e);
            }
        }

        /// <summary>
        /// Selection change events pass through only when the last recorded press was the left
        /// button. Right-button presses, the initial None and the None set on mouse leave all
        /// swallow them.
        /// </summary>
        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (meMouseButtons == MouseButtons.Left)
            {
                base.OnItemSelectionChanged(e);
            }
        }

        #endregion 処理ページのリスト

        #region イベント

        private void ProcessPageListView_MouseDown(object sender, MouseEventArgs e)
        {
            // The last selected item becomes both the click candidate and the item to restore on
            // release; with nothing selected, both are cleared.
            int iSelectCount = this.SelectedItems.Count;
            if (iSelectCount > 0)
            {
                moSelectListViewItem = SelectedItems[iSelectCount - 1];
                moLastListViewItem = moSelectListViewItem;
            }
            else
            {
                moSelectListViewItem = null;
                moLastListViewItem = null;
            }

            // Recorded for every button, since the overrides above and the mouse up handler filter
            // on it.
            meMouseButtons = e.Button;
            mtMouseDown = true;

            // 右クリックは選択なので無視する
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Over empty space GetItemAt returns null, and the candidate stays the previously
            // selected item.
            ListViewItem oSelectListViewItem = this.GetItemAt(e.X, e.Y);
            if (oSelectListViewItem == null)
            {
                return;
            }
            moSelectListViewItem = oSelectListViewItem;
        }

        private void ProcessPageListView_MouseUp(object sender, MouseEventArgs e)
        {

            // A click needs a left press not cancelled by leaving the control, and a release over
            // the same item as the candidate; pressing on one item and releasing on another is not
            // a click.
            if (meMouseButtons == MouseButtons.Left && mtMouseDown)
            {
                // マウスアップされた時のアイテムを取得
                ListViewItem oUpSelectListViewItem = this.GetItemAt(e.X, e.Y);

                // マウスアップされた時のアイテムとマウスダウンの情報からクリックと判断
                if (oUpSelectListViewItem != null && 
                    moSelectListViewItem != null &&
                    moSelectListViewItem.Equals(oUpSelectListViewItem))
                {
                    OnItemClick();          // アイテムクリックイベント

                    // Raised directly here because the override ignores calls while mtActivate is
                    // false; resetting the flag afterwards blocks any other activation.
                    mtActivate = true;      // 強制的にTrue
                    OnItemActivate(System.EventArgs.Empty);
                    mtActivate = false;

                    // The clicked item becomes the one restored below, whether or not it is
                    // selectable.
                    moLastListViewItem = moSelectListViewItem;
                }
            }
            mtMouseDown = false;

            // 強制的に選択状態を前回選択している行にする
            if (this.IsSelectCheck(moLastListViewItem))
            {
                // A selectable remembered item is reselected and focused, which undoes any
                // selection the ListView made itself. For example, clicking an item whose process
                // has no calculation point input still raises ItemClickEvent, but leaves the list
                // with nothing selected or focused.
                moLastListViewItem.Selected = true;
				moLastListViewItem.Focused = true; // when focus other control and again focus listView, control focused
            }
            else
            {
                // イベントが起きたらクリア処理が行われるリストを消す
                if (SelectedItems.Count > 0)
                {
                    SelectedItems.Clear();
                }
                if (FocusedItem != null)
                {
                    FocusedItem.Focused = false;
                }
            }
        }

        private void ProcessPageListView_MouseLeave(object sender, EventArgs e)
        {
            // マウスダウン状態でリストの範囲以外に移動してマウスアップの場合、強制的にアップ処理を行う
            if (mtMouseDown)
            {
                // Setting None before the call makes the mouse up handler skip click detection and
                // only reset the press flag and restore selection. A later real release also finds
                // None and raises no click.
                meMouseButtons = MouseButtons.None;
                ProcessPageListView_MouseUp(sender, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            }
        }

        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は
        /// false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on explicit disposal, then lets ListView
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProcessPageListView
            // 
            this.Size = new System.Drawing.Size(158, 150);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessPageListView_MouseUp);
            this.MouseLeave += new System.EventHandler(this.ProcessPageListView_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProcessPageListView_MouseDown);
            this.ResumeLayout(false);
        }

        #endregion

        #region private メンバ変数

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion private メンバ変数
    }
}
