/*
 * Hosts a C1 OutBar whose page shows the manual base process of the continuous-analysis frame as a
 * one-item list. Each list-view click makes that process active and prepares it for manual
 * recalculation. InitSettings must come first: it stores the frame and subscribes to the
 * form-visibility event of the frame's FormDataManager. ChangeDisplayMode then rebuilds the pages,
 * translates their titles and re-applies the active process. The mtEventStopFlg field mutes the
 * selection handlers while pages are torn down and recreated. When no form is selected, or the
 * page's process has no calculation points, an empty process is made active.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1Command;

using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// マニュアル操作ページのリストビュー処理
    /// </summary>
    public class CtlManualPage : UserControl, IMLangComponent, IVisualStyle, IEventCancellation
    {
        /// <summary>
        /// 連続解析メインフレームへのアクセス
        /// </summary>
        FrameContAna moFrameContAna = null;

        /// <summary>Pageのタイトルリスト
        /// </summary>
        private List<string> moPageTitleList = new List<string>();

        /// <summary>
        /// イベントを外部から停止するためのフラグ
        /// </summary>
        private bool mtEventStopFlg = false;

        /// <summary>
        /// アイコン画像のサイズ
        /// </summary>
        private int miIconSize = 24;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 処理選択用アウトバー
        /// </summary>
        private C1OutBar cobProcessBar;

        /// <summary>
        /// 初期ページ
        /// </summary>
        private C1OutPage copPage;

        /// <summary>
        /// 初期ページのリストビュー
        /// </summary>
        private ListView lsvPage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlManualPage()
        {
            // The handler is attached only after the designer controls exist; its later work needs
            // moFrameContAna, which stays null until InitSettings runs.
            InitializeComponent();
            cobProcessBar.SelectedPageChanged += new System.EventHandler(OnSelectedPageChanged);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj">連続解析のメインフレームオブジェクト</param>
        public void InitSettings(FrameContAna obj)
        {
            // Detaching from the previous frame before replacing it means repeated InitSettings
            // calls leave neither a stale nor a duplicate subscription; -= with a new delegate
            // removes an equal one because delegates compare by target and method.
            EventDelete();
            moFrameContAna = obj;
            EventRegist();
            // ChangeDisplayMode dereferences moFrameContAna, so it can only run once the frame is
            // stored.
            ChangeDisplayMode();
        }

        /// <summary>
        /// ページ、リストビューの初期化
        /// </summary>
        public void ChangeDisplayMode()
        {
            // Selection changes raised while pages are removed and added are ignored by both
            // selection handlers while this flag is true.
            mtEventStopFlg = true;
            MakeOutBarPage();
            mtEventStopFlg = false;
            // Titles are applied after the rebuild because LoadResource pairs each page with
            // moPageTitleList by position.
            LoadResource();
            // The same handler the visibility event uses then decides which process becomes active
            // for the current form.
            OnChangeMakeProcess(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// OutBarにページを追加
        /// </summary>
        private void MakeOutBarPage()
        {
            // Pages are removed from the last index down, so removing one never shifts a page that
            // is still to be visited; each page's lists are disposed before the page itself.
            moPageTitleList.Clear();
            for (int i = this.cobProcessBar.Pages.Count - 1; i >= 0; i--)
            {
                var outpage = this.cobProcessBar.Pages[i];
                // The cast assumes every child of a page is a ListView; the designer page holds
                // lsvPage, so it is disposed on the first rebuild.
                foreach (ListView listview in outpage.Controls)
                {
                    listview.Clear();
                    listview.Dispose();
                }

                this.cobProcessBar.Pages.Remove(outpage);
                outpage.Dispose();
            }

            // If this is null, no page is created and the bar stays empty.
            ContAnaProcessPageList list = this.moFrameContAna.ActiveController.ProcessPageList();

            if (list != null)
            {
                var process = this.moFrameContAna.ContAnaManager.ManualBaseContAnaProcess;
                {
                    if (process != null)
                    {
                        // The stored title is a resource key that LoadResource later translates
                        // through ResManager.
                        string title = list.GetContAnaProcessTitle(process.ProcessType);
                        moPageTitleList.Add(title);
                        // At most one page is created, built in order: page, then list inside it,
                        // then the single item.
                        MakeAddPageElement(MakeAddListView(process, MakeAddPage()), process);
                    }
                }
            }
        }

        /// <summary>
        /// 新しいページを追加する
        /// </summary>
        private C1OutPage MakeAddPage()
        {
            C1OutPage objPage = new C1OutPage();
            // LoadResource later reads the pages back through cobProcessBar.Controls by the same
            // index.
            cobProcessBar.Controls.Add(objPage);
            return objPage;
        }

        /// <summary>
        /// 新しいリストビューを追加する
        /// </summary>
        private ListView MakeAddListView(ContAnaProcess.IContAnaProcess oProcess, C1OutPage oOutPage)
        {
            // Icons are sized from miIconSize at creation, so a later ChangeIconSize only affects
            // lists built by the next rebuild.
            ListView objList = new ProcessPageListView();
            ImageList objImageList = new ImageList();
            objImageList.TransparentColor = Color.Transparent;
            objImageList.ImageSize = new Size(this.miIconSize, this.miIconSize);
            objList.Dock = DockStyle.Fill;
            objList.Activation = ItemActivation.OneClick;
            objList.HideSelection = false;
            objList.TabStop = false;
            objList.MultiSelect = false;
            objList.FullRowSelect = true;
            objList.Scrollable = true;
            objList.SmallImageList = objImageList;
            objList.View = View.List;
            // OnSelectedPageChanged reads the process from Tag to decide whether to activate it or
            // clear the selection.
            objList.Tag = oProcess;

            // With OneClick activation a single click raises ItemActivate, which runs
            // OnActiveProcess.
            objList.ItemActivate += new System.EventHandler(OnActiveProcess);
            objList.KeyDown += new KeyEventHandler(OnKeyDown);
            ((ProcessPageListView)objList).ItemClickEvent += new System.EventHandler<System.EventArgs>(OnItemClick);

            oOutPage.Controls.Add(objList);
            return objList;
        }

        /// <summary>
        /// 新しい解析アイテムを追加する
        /// </summary>
        private void MakeAddPageElement(ListView oListView, ContAnaProcess.IContAnaProcess oProcess)
        {
            // The item receives the current item count, 0 for the first item, which is also the
            // position its icon takes in the fresh SmallImageList just below.
            ProcessSelectListViewItem objItem =
                new ProcessSelectListViewItem(oListView.Items.Count, (ContAnaProcess.BaseContAnaProcess)oProcess);
            oListView.Items.Add(objItem);
            oListView.SmallImageList.Images.Add(oProcess.Icon);

            // 測定点を持っている処理のみ設定する
            if (oProcess.HasCalcPointInput)
            {
                // Preselecting is what lets OnActiveProcess find a selected item when a page
                // change triggers it; processes without points start unselected.
                objItem.Selected = true;
                objItem.Focused = true;
            }
        }

        #region イベント
        /// <summary>
        /// イベントをはずす
        /// </summary>
        public void EventCancel()
        {
            // Detaches from FormDataManager so form-visibility changes no longer call back into
            // this control.
            EventDelete();
        }

        /// <summary>
        /// イベント設定
        /// </summary>
        private void EventRegist()
        {
            // OnChangeMakeProcess then runs on every form-visibility change of the stored frame.
            moFrameContAna.ContAnaManager.FormDataManager.ChangeFormVisibleEvent
                 += new System.EventHandler<System.EventArgs>(OnChangeMakeProcess);
        }

        /// <summary>
        /// イベント削除
        /// </summary>
        private void EventDelete()
        {
            // moFrameContAna is null on the first InitSettings call, so there is nothing to
            // detach.
            if (moFrameContAna != null)
            {
                moFrameContAna.ContAnaManager.FormDataManager.ChangeFormVisibleEvent
                    -= new System.EventHandler<System.EventArgs>(OnChangeMakeProcess);
            }
        }
        #endregion

        #region リソースファイル
        /// <summary>
        /// リソースファイルから言語を読み込む
        /// </summary>
        public void LoadResource()
        {
            // ページタイトルがあるならば
            if (moPageTitleList.Count > 0)
            {
                // Page i gets the translated form of moPageTitleList[i]; with one page only index
                // 0 is used.
                for (int i = 0; i < this.cobProcessBar.Pages.Count; i++)
                {
                    //全てのページ名を設定していく
                    C1OutPage objPage = (C1OutPage)cobProcessBar.Controls[i];
                    objPage.Text = ResManager.GetString(this.moPageTitleList[i]);                   
                }
            }
        }
        #endregion

        #region 測定画面選択イベント
        /// <summary>
        /// 処理を選択した時
        /// </summary>
        private void OnActiveProcess(object sender, System.EventArgs e)
        {
            // Suppressed during the rebuild in ChangeDisplayMode.
            if (mtEventStopFlg)
            {
                return;
            }

            // A SelectFormNumber of -1 makes the click do nothing.
            if (moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber == -1)
            {
                return;
            }

            ListView objList = (ListView)sender;
            // The items' own Selected flags are read: Mono's SelectedItems stays empty until the list
            // has a handle, which the manual dialog's list lacks when the dialog first opens.
            List<ListViewItem> objSelected = objList.Items.Cast<ListViewItem>().Where(o => o.Selected).ToList();
            int iCount = objSelected.Count;

            if (iCount > 0)
            {
                // The last selected item is used; with MultiSelect off there is at most one.
                ProcessSelectListViewItem objItem = (ProcessSelectListViewItem)objSelected[iCount - 1];

                if (objItem != null)
                {
                    // MakeActiveProcess must run first because the next line calls
                    // BeforeManualRecalc on the ActiveProcess it just set.
                    this.moFrameContAna.ContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, objItem.Process);
                    this.moFrameContAna.ContAnaManager.ActiveProcess.BeforeManualRecalc();

                    // 測定点を持っていないならば、再計算を行う
                    if (!objItem.Process.HasCalcPointInput)
                    {
                        // A process without points is executed at once, and the selection is
                        // cleared so the item does not stay highlighted afterwards.
                        objList.SelectedItems.Clear();
                        this.moFrameContAna.ContAnaManager.OnExecuteProcess();
                    }
                }
            }
        }

        /// <summary>
        /// ページ変更時にリストの中から測定点を持っている処理を最初の選択状態にする
        /// </summary>
        private void OnSelectedPageChanged(object sender, System.EventArgs e)
        {
            if (mtEventStopFlg)
            {
                return;
            }

            // Only the first control of the selected page is examined; it is the list
            // MakeAddListView placed there.
            C1OutPage objSelectPage = ((C1OutBar)sender).SelectedPage;

            if (objSelectPage != null && objSelectPage.Controls.Count != 0)
            {
                ListView objList = (ListView)objSelectPage.Controls[0];

                if (objList != null)
                {
                    objList.Focus();

                    // For a process without points, an empty process becomes active and the
                    // selection is cleared; execution waits for an explicit click.
                    if (!((ContAnaProcess.IContAnaProcess)objList.Tag).HasCalcPointInput)
                    {
                        this.moFrameContAna.ContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ContAnaProcessEmpty());
                        objList.SelectedItems.Clear();
                    }
                    else
                    {
                        // 一つは選択する必要がある
                        OnActiveProcess(objList, System.EventArgs.Empty);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 表示フォーム変更時に処理を設定し直す
        /// </summary>
        private void OnChangeMakeProcess(object sender, System.EventArgs e)
        {
            // With no form selected, the active process is reset to an empty one instead of
            // rebuilding the selection.
            if (moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber == -1)
            {
                this.moFrameContAna.ContAnaManager.MakeActiveProcess
                    (this.moFrameContAna.DisplayMode, new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ContAnaProcessEmpty());
                return;
            }

            // Otherwise the current page is treated as freshly selected, which re-evaluates the
            // active process.
            OnSelectedPageChanged(this.cobProcessBar, System.EventArgs.Empty);
        }

        #region メッセージ
        /// <summary>
        /// アクションキーを受け付けない
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are marked handled so the keyboard cannot move the selection; only clicks
            // change it.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// リストビューがマウスでクリックされた時
        /// </summary>
        private void OnItemClick(object sender, System.EventArgs e)
        {
            // Each mouse click on the list replaces the controller's point-input handler with an
            // InputNone bound to the frame.
            moFrameContAna.ActiveController.SetCalcPointInputProcess
                            (new InputNone(this.moFrameContAna), true);
        }
        #endregion

        #region インターフェース(IVisualStyle)

        /// <summary>
        /// アウトバーの見た目の設定
        /// </summary>
        public void SetVisualStyle(VisualStyle eStyle)
        {
            // Only the OutBar's look changes; the list views keep their own styling.
            cobProcessBar.VisualStyle = eStyle;
        }
        #endregion

        /// <summary>
        /// アイコンのサイズを設定
        /// </summary>
        /// <param name="iIconSize">アイコンのサイズ</param>
        public void ChangeIconSize(int iIconSize)
        {
            // The size is only stored and is used when MakeAddListView next builds a list.
            this.miIconSize = iIconSize;
        }

        #region コンポーネント
        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls, including pages added at run time, are disposed by base.Dispose
            // through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.cobProcessBar = new C1OutBar();
            this.copPage = new C1OutPage();
            this.lsvPage = new ListView();
            ((ISupportInitialize)this.cobProcessBar).BeginInit();
            this.cobProcessBar.SuspendLayout();
            this.copPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // cobProcessBar
            // 
            this.cobProcessBar.Controls.Add(this.copPage);
            this.cobProcessBar.Dock = DockStyle.Fill;
            this.cobProcessBar.Location = new Point(0, 0);
            this.cobProcessBar.Name = "cobProcessBar";
            this.cobProcessBar.Size = new Size(150, 300);
            this.cobProcessBar.VisualStyleBase = VisualStyle.Office2003Silver;
            // 
            // copPage
            // 
            this.copPage.Controls.Add(this.lsvPage);
            this.copPage.Name = "copPage";
            this.copPage.Size = new Size(150, 264);
            this.copPage.Text = "ページ1";
            // 
            // lsvPage
            // 
            this.lsvPage.Activation = ItemActivation.OneClick;
            this.lsvPage.Dock = DockStyle.Fill;
            this.lsvPage.HideSelection = false;
            this.lsvPage.Location = new Point(0, 0);
            this.lsvPage.Name = "lsvPage";
            this.lsvPage.Size = new Size(150, 264);
            this.lsvPage.TabIndex = 0;
            this.lsvPage.TabStop = false;
            this.lsvPage.UseCompatibleStateImageBehavior = false;
            // 
            // CtlManualPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.cobProcessBar);
            this.Name = "CtlManualPage";
            this.Size = new Size(150, 300);
            ((ISupportInitialize)this.cobProcessBar).EndInit();
            this.cobProcessBar.ResumeLayout(false);
            this.copPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
