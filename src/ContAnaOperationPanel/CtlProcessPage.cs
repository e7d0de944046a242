/*
 * Builds a side panel of process candidates: one C1OutBar page per function type that yields
 * processes (Custom gets a page even when it has none), each holding a list view of processes with
 * their icons. InitSettings must run first, since it stores the frame and subscribes to the
 * manager's status, form-visibility, form-link and right-click events. Choosing a page or item
 * makes its process active on the manager and runs it at once when it needs no calculation-point
 * input. mtEventStopFlg makes the page and selection handlers return early while the bar is
 * rebuilt. The page list's SelectFunctionType and each page's SelectProcessType remember the
 * choice across rebuilds.
 */
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// 処理候補ページパネル
    /// </summary>
    public class CtlProcessPage : UserControl, IMLangComponent, IVisualStyle, IEventCancellation
    {
        #region メンバフィールド

        /// <summary>
        /// 外観解析フレーム
        /// </summary>
        private FrameContAna moFrameContAna;

        /// <summary>
        /// ページ名リスト
        /// </summary>
        private List<string> moPageTitleList = new List<string>();

        /// <summary>
        /// ページリスト
        /// </summary>
        private ContAnaProcessPageList moProcessPageList;

        /// <summary>
        /// イベント停止フラグ
        /// </summary>
        private bool mtEventStopFlg;

        /// <summary>
        /// アイコンサイズ
        /// </summary>
        private int miIconSize = 24;

        private IContainer components;
        /// <summary>
        /// Outlook-style bar whose pages are built by MakeOutBarPage; its controls are read as
        /// C1OutPage objects, each with one list view.
        /// </summary>
        private C1.Win.C1Command.C1OutBar cobProcessBar;
        /// <summary>
        /// Designer page with its list view; the first MakeOutBarPage removes and disposes it along
        /// with every other page.
        /// </summary>
        private C1.Win.C1Command.C1OutPage copPage;
        private System.Windows.Forms.ListView lsvPage;

        #endregion

        #region 初期化関数

        /// <summary>
        ///外観解析：処理候補ページパネル
        /// </summary>
        public CtlProcessPage()
        {
            // This subscription is made once here and is not removed by EventDelete, so page
            // changes are handled even before InitSettings.
            this.InitializeComponent();
            this.cobProcessBar.SelectedPageChanged += new EventHandler(this.OnSelectedPageChanged);
        }

        /// <summary>
        /// 初期化設定
        /// </summary>
        /// <param name="obj">ディスプレイ フレーム </param>
        public void InitSettings(FrameContAna obj)
        {
            // Unsubscribing from the previous frame's manager before replacing the frame lets
            // InitSettings be called again without leaving handlers on the old manager or adding a
            // second set to the new one.
            this.EventDelete();
            this.moFrameContAna = obj;
            this.EventRegist();

            // Builds the pages right away, so the frame must already have an ActiveController.
            this.ChangeDisplayMode();
        }

        /// <summary>
        /// 表示モード変更時
        /// </summary>
        public void ChangeDisplayMode()
        {
            // Raised while the bar is rebuilt so that selecting the start page and preselecting
            // items neither activates nor executes a process.
            this.mtEventStopFlg = true;

            //画層候補の表示生成
            this.MakeOutBarPage();

            this.mtEventStopFlg = false;

            //リソース読込み
            this.LoadResource();

            //処理候補の生成
            this.OnChangeMakeProcess(null, EventArgs.Empty);

           
        #endregion
        }

        #region 実行候補登録処理群

        /// <summary>
        /// 処理候補ページパネルの生成処理
        /// </summary>
        private void MakeOutBarPage()
        {
            // oSelectPage is the page matching the remembered function type; oStartPage is
            // overwritten for each page added, so it ends up as the last one.
            C1.Win.C1Command.C1OutPage oSelectPage = null;
            C1.Win.C1Command.C1OutPage oStartPage = null;

            // Titles are cleared and re-added in step with the pages, so title i always labels
            // page i in LoadResource.
            this.moPageTitleList.Clear();

            #region OutBar関連の初期化
            // 全てのアイテムを削除
            for (int index = this.cobProcessBar.Pages.Count - 1; index >= 0; index--)
            {
                // Pages are removed from the highest index down so each removal leaves the lower,
                // still unvisited indices valid.
                C1.Win.C1Command.C1OutPage c1OutPage = this.cobProcessBar.Pages[index];
                foreach (ListView outbarItem in c1OutPage.Controls)
                {
                    // Each list view's items are cleared before it is disposed, then the page
                    // itself is removed and disposed.
                    outbarItem.Clear();
                    outbarItem.Dispose();
                }
                this.cobProcessBar.Pages.Remove(c1OutPage);
                c1OutPage.Dispose();
            }
            #endregion

            #region OutBarの生成
            // When the controller returns no page list, the bar stays empty and the selected page
            // is not changed.
            this.moProcessPageList = this.moFrameContAna.ActiveController.ProcessPageList();

            if (this.moProcessPageList != null)
            {
                // ページ候補生成
                foreach (E_FunctionProcessType feFunctionType in this.moProcessPageList.List.Keys)
                {
                    // 候補リストの生成
                    List<IContAnaProcess> aloList = this.moProcessPageList.List[feFunctionType].MakeProcessList(this.moProcessPageList);
                    // Only function types that produce at least one process get a page; Custom is
                    // always shown. For example, if two function types give no processes besides
                    // Custom, the bar has just the Custom page and the pages of the others.
                    if (aloList.Count != 0 || feFunctionType == E_FunctionProcessType.Custom)
                    {
                        this.moPageTitleList.Add(this.moProcessPageList.List[feFunctionType].ProcessTitle);
                        // Order matters: the title is added first so its index matches the page,
                        // then the page, its list view, and its items with the remembered
                        // selection.
                        C1OutPage oOutPage = this.MakeAddPage();
                        ListView oListView = this.MakeAddListView(this.moProcessPageList.List[feFunctionType], oOutPage);
                        this.MakeAddPageElement(oListView, aloList, this.moProcessPageList.List[feFunctionType].SelectProcessType);

                        // The page whose type was selected last time is reselected after the
                        // rebuild.
                        if (this.moProcessPageList.SelectFunctionType == this.moProcessPageList.List[feFunctionType].FunctionProcessType)
                        {
                            oSelectPage = oOutPage;
                        }
                        oStartPage = oOutPage;
                    }
                }

                if (oSelectPage != null)
                {
                    // Falls back to the last page built when the remembered type has no page any
                    // more.
                    this.cobProcessBar.SelectedPage = oSelectPage;
                }
                else
                {
                    this.cobProcessBar.SelectedPage = oStartPage;
                }
            }
            #endregion
        }

        /// <summary>
        /// 外観解析ページの追加
        /// </summary>
        /// <returns></returns>
        private C1.Win.C1Command.C1OutPage MakeAddPage()
        {
            C1.Win.C1Command.C1OutPage oOutPage = new C1.Win.C1Command.C1OutPage();
            // Adding the page to the bar's Controls is what makes it a bar page; LoadResource and
            // UpdateSelectPage read pages back through Controls.
            this.cobProcessBar.Controls.Add(oOutPage);
            return oOutPage;
        }

        /// <summary>
        /// 処理選択的ListViewの作成
        /// </summary>
        /// <param name="oFunctionList"></param>
        /// <param name="oOutPage"></param>
        /// <returns></returns>
        private System.Windows.Forms.ListView MakeAddListView(ProcessPage oFunctionList, C1OutPage oOutPage)
        {
            // ProcessPageListView is the subclass that raises ItemClickEvent, which the cast
            // further down depends on.
            ListView oListView = new ProcessPageListView();

            ImageList oImageList = new ImageList();
            oImageList.TransparentColor = Color.Transparent;
            // Each list gets its own image list, and the icon size is read only here, so a later
            // ChangeIconSize affects only lists built after it.
            oImageList.ImageSize = new Size(this.miIconSize, this.miIconSize);

            oListView.Dock = DockStyle.Fill;
            // With OneClick activation a single click raises ItemActivate, which reaches
            // OnActiveProcess.
            oListView.Activation = ItemActivation.OneClick;
            oListView.HideSelection = false;
            oListView.TabStop = false;
            oListView.MultiSelect = false;
            oListView.FullRowSelect = true;
            oListView.Scrollable = true;
            oListView.SmallImageList = oImageList;

            oListView.View = View.List;

            // The page descriptor is stored on the list; the handlers cast Tag back to read its
            // FunctionProcessType and to write SelectProcessType.
            oListView.Tag = oFunctionList;

            // Activation makes the process active; selection changes record the page's chosen
            // process type; key handling blocks arrow navigation.
            oListView.ItemActivate += new EventHandler(this.OnActiveProcess);
            oListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OnItemSelectionChanged);
            oListView.KeyDown += new KeyEventHandler(OnKeyDown);
            ((ProcessPageListView)oListView).ItemClickEvent += new EventHandler<EventArgs>(OnItemClick);

            // The list view becomes the page's only control, which is why the handlers take
            // Controls[0] as the list.
            oOutPage.Controls.Add(oListView);

            return oListView;
        }

        /// <summary>
        /// ページ要素の作成
        /// </summary>
        /// <param name="oListView">ページに対応する処理リスト</param>
        /// <param name="oPageList">ページ要素情報保有クラス</param>
        /// <param name="eProcessType">選択中の処理情報</param>
        private void MakeAddPageElement(ListView oListView, List<IContAnaProcess> oPageList, E_ContAnaProcessType eProcessType)
        {
            // Each IContAnaProcess is cast to BaseContAnaProcess to reach its icon and process
            // type.
            foreach (BaseContAnaProcess item in oPageList)
            {
                // The index passed is the item count before adding; items and icons are appended
                // in step, so it also equals the icon's position, e.g. the third process gets 2.
                ProcessSelectListViewItem oProcessItem = new ProcessSelectListViewItem(oListView.Items.Count, item);
                oListView.Items.Add(oProcessItem);

                oListView.SmallImageList.Images.Add(item.Icon);

                // The remembered process of the page is preselected and focused; during a rebuild
                // the stop flag keeps the selection handler from acting on it.
                if (eProcessType == item.ProcessType)
                {
                    oProcessItem.Selected = true;
                    oProcessItem.Focused = true;
                }
            }
        }

        #endregion

        #region IEventCancellationメンバ

        /// <summary>
        /// イベントキャンセル
        /// </summary>
        public void EventCancel()
        {
            // Only the manager subscriptions are dropped; the bar's own page-change handler stays
            // attached.
            this.EventDelete();
        }

        #endregion

        #region リーサーの登録,削除
        /// <summary>
        /// リーサー登録
        /// </summary>
        private void EventRegist()
        {
            // Every manager notification below except right-click funnels into
            // OnChangeMakeProcess, which either clears the active process or re-applies the
            // current page.
            this.moFrameContAna.ContAnaManager.ChangeStatusEvent += new EventHandler<EventArgs>(this.OnChangeMakeProcess);

            //フォーム切替わり時，表示候補が変わるので
            this.moFrameContAna.ContAnaManager.FormDataManager.ChangeFormVisibleEvent += new EventHandler<EventArgs>(this.OnChangeMakeProcess);
            this.moFrameContAna.ContAnaManager.FormDataManager.ChangeFormDataLinkEvent += new EventHandler<EventArgs>(this.OnChangeMakeProcess);

            // A right click restores both the selected page and its remembered item, not just the
            // active process.
            this.moFrameContAna.ContAnaManager.RightClickSelectProcessEvent += new EventHandler(this.OnRightClickSelectProcess);
        }

        /// <summary>
        /// リーサー登録削除
        /// </summary>
        private void EventDelete()
        {
            // Before the first InitSettings there is no frame and so nothing to unsubscribe.
            if (this.moFrameContAna != null)
            {
                //リーサー削除
                this.moFrameContAna.ContAnaManager.ChangeStatusEvent -= new EventHandler<EventArgs>(this.OnChangeMakeProcess);

                this.moFrameContAna.ContAnaManager.FormDataManager.ChangeFormVisibleEvent -= new EventHandler<EventArgs>(this.OnChangeMakeProcess);
                this.moFrameContAna.ContAnaManager.FormDataManager.ChangeFormDataLinkEvent -= new EventHandler<EventArgs>(this.OnChangeMakeProcess);

                this.moFrameContAna.ContAnaManager.RightClickSelectProcessEvent -= new EventHandler(this.OnRightClickSelectProcess);
            }
        }
        #endregion

        #region IMLangComponentメンバ

        /// <summary>
        /// リソース読込
        /// </summary>
        public void LoadResource()
        {
            //外観解析ページが生成されていれば，パネルのテキストの変更
            if (this.moPageTitleList.Count > 0)
            {
                // Titles are looked up in ResManager on each call, so a language change relabels
                // the pages without rebuilding them.
                for (int index = 0; index < this.cobProcessBar.Pages.Count; index++)
                {
                    C1.Win.C1Command.C1OutPage oOutPage = (C1.Win.C1Command.C1OutPage)this.cobProcessBar.Controls[index];
                    oOutPage.Text = ResManager.GetString(this.moPageTitleList[index]);
                }
            }
        }
        #endregion

        #region OnControlプロパティ

        #region 候補生成可能かの判定

        /// <summary>
        /// 候補生成可能かのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckMakeProcess()
        {
            // Candidates are offered only with no manager error, a DataCondition of NONE, and a
            // SelectFormNumber other than -1.
            if (this.moFrameContAna.ContAnaManager.IsError)
            {
                return false;
            }

            if (this.moFrameContAna.ContAnaManager.DataCondition != E_DataCondition.NONE)
            {
                return false;
            }

            if (this.moFrameContAna.ContAnaManager.FormDataManager.SelectFormNumber == -1)
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 右クリック時(選択画層変更時）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRightClickSelectProcess(object sender, EventArgs e)
        {
            //各ページの選択タイプ設定
            this.mtEventStopFlg = true;
            this.mtEventStopFlg = false;

            //リソース読込み
            this.LoadResource();

            // When candidates are not allowed, the active process is replaced with an empty one
            // instead of restoring the selection.
            if (!CheckMakeProcess())
            {
                // 候補不可能時

                // 空プロセス設定
                ContAnaManager oContAnaManager = this.moFrameContAna.ContAnaManager;
                // An empty process is made active, so no earlier candidate stays active while
                // candidates are unavailable.
                oContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, new ContAnaProcessEmpty());
            }
            else
            {
                // 候補可能時

                // ページの選択中アイテムの取得
                this.UpdateSelectPage();

                // 処理変更
                this.SelectedPageChanged();
            }
        }

        /// <summary>
        /// ページ変更時
        /// </summary>
        private void SelectedPageChanged()
        {
            // Unlike OnSelectedPageChanged, this path re-activates and, for non-input processes,
            // re-executes the restored item.
            if (this.mtEventStopFlg) return;

            //アウトバーページ取得
            C1.Win.C1Command.C1OutPage oOutPage = this.cobProcessBar.SelectedPage;
            if (oOutPage != null)
            {
                oOutPage.Refresh();

                if (oOutPage.Controls.Count != 0)
                {
                    // The page's first control is taken as its list view, as set up by
                    // MakeAddListView.
                    ListView oListView = (ListView)oOutPage.Controls[0];
                    if (oListView != null)
                    {
                        oListView.Focus();

                        if (this.moProcessPageList != null)
                        {
                            // Records the shown page so the next rebuild or right click restores
                            // it.
                            this.moProcessPageList.SelectFunctionType = ((ProcessPage)oListView.Tag).FunctionProcessType;
                        }

                        int iLastCount = oListView.SelectedItems.Count;

                        if (iLastCount > 0)
                        {
                            // MultiSelect is off, so the last selected item is the only one.
                            ProcessSelectListViewItem oItem = (ProcessSelectListViewItem)oListView.SelectedItems[iLastCount - 1];

                            if (oItem != null)
                            {
                                     // Makes the chosen process the manager's active process for
                                     // the frame's current display mode.
                                     this.moFrameContAna.ContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, oItem.Process);
                            }

                            //入力処理じゃないとき，実行する
                            if (!oItem.Process.HasCalcPointInput)
                            {
                                // Non-input processes run immediately and leave no selection, so a
                                // later page change finds nothing selected and sets the empty
                                // process.
                                oListView.SelectedItems.Clear();
                                this.moFrameContAna.ContAnaManager.OnExecuteProcess();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 処理アクティブ化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnActiveProcess(object sender, EventArgs e)
        {
            //ピッチマーク移動，拡大縮小，センター表示終了
            this.moFrameContAna.DisplayLayoutCancelCheck(true);
            // The cancel checks run before the stop flag and candidate checks, so any click on an
            // item ends these view operations even when nothing is activated.
            this.moFrameContAna.MouseZoomCancelCheck(true);
            this.moFrameContAna.HandCancelCheck(true);
            this.moFrameContAna.DrawingCenterCancelCheck(true);

            //イベント処理が無効なときは無視
            if (this.mtEventStopFlg) return;

            if (!CheckMakeProcess())
            {
                //候補生成できませんでしたエラー

                return;
            }
            // The sender is the list view itself, both from ItemActivate and when
            // OnSelectedPageChanged calls this method directly.
            ListView oListView = (ListView)sender;

            int iLastCount = oListView.SelectedItems.Count;

            if (iLastCount > 0)
            {
                // As in SelectedPageChanged, the last selected item is the single chosen process.
                ProcessSelectListViewItem oItem = (ProcessSelectListViewItem)oListView.SelectedItems[iLastCount - 1];

                if (oItem != null)
                {
                    this.moFrameContAna.ContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, oItem.Process);

                    //入力処理じゃないとき，実行する
                    if (!oItem.Process.HasCalcPointInput)
                    {
                        // Selection is cleared before execution, mirroring SelectedPageChanged, so
                        // a process without input is not kept selected.
                        oListView.SelectedItems.Clear();
                        this.moFrameContAna.ContAnaManager.OnExecuteProcess();
                    }
                }
            }
        }

        /// <summary>
        /// アイテム選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            //イベント処理が無効なときは無視
            if (this.mtEventStopFlg) return;

            // Only selection is recorded, not deselection, so clearing the selection after
            // execution leaves the page's SelectProcessType unchanged.
            if (e.IsSelected)
            {
                ProcessPage oFunctionItem = (ProcessPage)((ListView)sender).Tag;

                ProcessSelectListViewItem oProcessListItem = (ProcessSelectListViewItem)e.Item;
                BaseContAnaProcess oProcess = oProcessListItem.Process;

                // Stored on the page descriptor so a rebuild or UpdateCustomPage can reselect this
                // process.
                oFunctionItem.SelectProcessType = oProcess.ProcessType;
            }
        }

        /// <summary>
        /// OutBarPage変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedPageChanged(object sender, EventArgs e)
        {
            //イベント処理が無効なときは無視
            if (this.mtEventStopFlg) return;

            //アウトバーページ取得
            C1.Win.C1Command.C1OutPage oOutPage = ((C1.Win.C1Command.C1OutBar)sender).SelectedPage;
            if (oOutPage != null)
            {
                // Whatever page became current is recorded in SelectFunctionType below, before its
                // selection is looked at.
                oOutPage.Refresh();

                if (oOutPage.Controls.Count != 0)
                {
                    ListView oListView = (ListView)oOutPage.Controls[0];
                    if (oListView != null)
                    {
                        oListView.Focus();

                        if (this.moProcessPageList != null)
                        {
                            this.moProcessPageList.SelectFunctionType = ((ProcessPage)oListView.Tag).FunctionProcessType;
                        }

                        int iLastCount = oListView.SelectedItems.Count;

                        if (iLastCount > 0)
                        {
                            ProcessSelectListViewItem oItem = (ProcessSelectListViewItem)oListView.SelectedItems[iLastCount - 1];

                            // Only an input-taking process that is still selected and remembered
                            // is re-activated on a page change; in every other case the empty
                            // process is set and the selection cleared, so non-input processes are
                            // never re-run by switching pages.
                            if (((ProcessPage)oListView.Tag).SelectProcessType == E_ContAnaProcessType.None || !oItem.Process.HasCalcPointInput)
                            {
                                ContAnaManager oContAnaManager = this.moFrameContAna.ContAnaManager;
                                oContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, new ContAnaProcessEmpty());

                                oListView.SelectedItems.Clear();
                            }
                            else
                            {
                                // Re-activation goes through OnActiveProcess, which also repeats
                                // the candidate check and the view-operation cancellation.
                                this.OnActiveProcess(oListView, EventArgs.Empty);
                            }
                        }
                        else
                        {
                            //候補生成
                            ContAnaManager oContAnaManager = this.moFrameContAna.ContAnaManager;
                            // A page with nothing selected leaves the empty process active.
                            oContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, new ContAnaProcessEmpty());

                            oListView.SelectedItems.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 候補変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangeMakeProcess(object sender, EventArgs e)
        {
            // Any manager notification re-runs the candidate check; when it passes, the current
            // page is re-applied with the same rules as a user page change.
            if (!CheckMakeProcess())
            {
                //候補生成
                ContAnaManager oContAnaManager = this.moFrameContAna.ContAnaManager;
                oContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, new ContAnaProcessEmpty());
            }
            else
            {
                this.OnSelectedPageChanged(this.cobProcessBar, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Arrow keys are swallowed so the keyboard cannot move the selection, which would
        /// otherwise be recorded as the page's chosen process.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.Handled = true;
                    return;
            }
        }

        /// <summary>
        /// PageList内のアイテムクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnItemClick(object sender, EventArgs e)
        {
            //クリックした処理の，手動計測点入力の使用可能か不可かは後で判定する
            this.moFrameContAna.ActiveController.SetCalcPointInputProcess(new InputNone(this.moFrameContAna), true);
        }

        #endregion

        #region IVisualStyleメンバ
        public void SetVisualStyle(C1.Win.C1Command.VisualStyle eStyle)
        {
            // Only the bar's look is changed; the list views keep their own style.
            this.cobProcessBar.VisualStyle = eStyle;
        }
        #endregion

        #region public void UpdateCustomPage()
        /// <summary>
        /// ユーザー定義処理候補の更新
        /// </summary>
        public void UpdateCustomPage()
        {
            // The page list is fetched fresh from the controller rather than from the copy kept by
            // the last rebuild.
            ContAnaProcessPageList oProcessPageList = this.moFrameContAna.ActiveController.ProcessPageList();

            // Without a Custom entry there is nothing to refresh.
            if (oProcessPageList.List.ContainsKey(E_FunctionProcessType.Custom))
            {
                // カスタムタブ選択中かを確認
                bool IsSelectCustomTab = oProcessPageList.SelectFunctionType == E_FunctionProcessType.Custom;

                // カスタムページになにを記録しているかを確認
                E_ContAnaProcessType eSelectProcessType =
                    oProcessPageList.List[E_FunctionProcessType.Custom].SelectProcessType;

                // Starts as None and becomes the remembered type only if that process is still in
                // the rebuilt list; e.g. a removed custom process resets the page's choice to
                // None.
                E_ContAnaProcessType eProcessType = E_ContAnaProcessType.None;

                // カスタムページのリストを取得
                List<IContAnaProcess> aloList =
                    oProcessPageList.List[E_FunctionProcessType.Custom].MakeProcessList(oProcessPageList);

                // 記録していたアイテムがリストに存在しているかを確認
                foreach (IContAnaProcess oProcess in aloList)
                {
                    if (eSelectProcessType == oProcess.ProcessType)
                    {
                        eProcessType = eSelectProcessType;
                    }
                }

                // Writing the result back keeps the descriptor from pointing at a process the page
                // no longer lists.
                oProcessPageList.List[E_FunctionProcessType.Custom].SelectProcessType = eProcessType;

                // カスタムページを更新
                {
                    // The list view on the bar's first control is taken as the Custom page's list.
                    ListView oListView = (ListView)this.cobProcessBar.Controls[0].Controls[0];

                    // Items and icons are cleared together so they stay in step for
                    // MakeAddPageElement's indexing.
                    oListView.Items.Clear();
                    oListView.SmallImageList.Images.Clear();

                    // The stop flag is not raised here, so preselecting the item fires
                    // OnItemSelectionChanged, which records the same type again.
                    this.MakeAddPageElement(oListView, aloList, eProcessType);

                    // Only when the Custom tab is showing and its remembered process vanished is
                    // the active process reset to empty.
                    if (IsSelectCustomTab && eProcessType == E_ContAnaProcessType.None)
                    {
                        ContAnaManager oContAnaManager = this.moFrameContAna.ContAnaManager;
                        oContAnaManager.MakeActiveProcess(this.moFrameContAna.DisplayMode, new ContAnaProcessEmpty());
                    }
                }
            }
        }
        #endregion

        #region public void ChangeIconSize(int iIconSize)
        /// <summary>
        /// アイコンサイズ変更
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ</param>
        public void ChangeIconSize(int iIconSize)
        {
            // Stored for list views built by later rebuilds; existing image lists keep their size.
            this.miIconSize = iIconSize;

            // Before InitSettings there is no frame, so only the stored size changes.
            if (this.moFrameContAna != null)
            {
                ((CtlFrameContAna)this.moFrameContAna.FrameControl()).ChangeIconSize(iIconSize);
            }
        }
        #endregion

        #region 選択済処理アイテムの取得
        /// <summary>
        /// ページ選択アイテムの取得
        /// </summary>
        private void UpdateSelectPage()
        {
            // 処理ページから計測点入力処理ページを取得する
            foreach (C1.Win.C1Command.C1OutPage oOutPage in this.cobProcessBar.Controls)
            {
                // Every page is scanned, and the one whose list matches the remembered function
                // type becomes the selected page.
                foreach (ListView oListProcessItems in oOutPage.Controls)
                {
                    if (oListProcessItems != null
                        && ((ProcessPage)oListProcessItems.Tag).FunctionProcessType == this.moProcessPageList.SelectFunctionType)
                    {
                        this.cobProcessBar.SelectedPage = oOutPage;

                        // Restores the remembered item on that page's list.
                        this.UpdateSelectProcess(oListProcessItems);
                    }
                }
            }
        }

        /// <summary>
        /// 処理アイテムリストから，選択済処理アイテムの取得
        /// </summary>
        /// <param name="oListView">処理ページのListViewControl</param>
        private void UpdateSelectProcess(ListView oListView)
        {
            // 処理候補にあるプロセスを参照
            for (int iProcIndex = 0; iProcIndex < oListView.Items.Count; iProcIndex++)
            {
                // Items that are not ProcessSelectListViewItem carry no process and are skipped.
                ProcessSelectListViewItem oProcessSelectItem = oListView.Items[iProcIndex] as ProcessSelectListViewItem;

                if (oProcessSelectItem == null)
                {
                    continue;
                }

                // The remembered type comes from the descriptor of the selected function type, the
                // same page UpdateSelectPage matched.
                ProcessPage page = this.moProcessPageList.List[this.moProcessPageList.SelectFunctionType];

                if (page.SelectProcessType == oProcessSelectItem.Process.ProcessType)
                {
                    // Only the selection is set here; activation is left to SelectedPageChanged.
                    oListView.Items[iProcIndex].Selected = true;
                    oListView.Items[iProcIndex].Focused = true;
                }
            }
        }
        #endregion

        #region コンポーネント デザイナ
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the bar with a placeholder page and list; MakeOutBarPage replaces them at
        /// runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.cobProcessBar = new C1.Win.C1Command.C1OutBar();
            this.copPage = new C1.Win.C1Command.C1OutPage();
            this.lsvPage = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.cobProcessBar)).BeginInit();
            this.cobProcessBar.SuspendLayout();
            this.copPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // cobProcessBar
            // 
            this.cobProcessBar.Controls.Add(this.copPage);
            this.cobProcessBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobProcessBar.Location = new System.Drawing.Point(0, 0);
            this.cobProcessBar.Name = "cobProcessBar";
            this.cobProcessBar.Size = new System.Drawing.Size(150, 394);
            this.cobProcessBar.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // copPage
            // 
            this.copPage.Controls.Add(this.lsvPage);
            this.copPage.Name = "copPage";
            this.copPage.Size = new System.Drawing.Size(150, 358);
            this.copPage.Text = "ページ1";
            // 
            // lsvPage
            // 
            this.lsvPage.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lsvPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPage.HideSelection = false;
            this.lsvPage.Location = new System.Drawing.Point(0, 0);
            this.lsvPage.Name = "lsvPage";
            this.lsvPage.Size = new System.Drawing.Size(150, 358);
            this.lsvPage.TabIndex = 0;
            this.lsvPage.TabStop = false;
            this.lsvPage.UseCompatibleStateImageBehavior = false;
            // 
            // CtlProcessPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cobProcessBar);
            this.Name = "CtlProcessPage";
            this.Size = new System.Drawing.Size(150, 394);
            ((System.ComponentModel.ISupportInitialize)(this.cobProcessBar)).EndInit();
            this.cobProcessBar.ResumeLayout(false);
            this.copPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
