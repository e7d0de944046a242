using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.IconManager;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// 結果表示コントロールクラス
    /// </summary>
    public class CtlContAnaResult : ResultControl, IMLangComponent, IVisualStyle, IEventCancellation
    {
        #region プライベートメンバー

        // ---------------------------------------------------
        // static

        /// <summary>トレースロガー</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region メンバー変数

        /// <summary>
        /// フレーム輪郭解析画面の要素
        /// </summary>
        private FrameContAna moFrameContAna;

        /// <summary>
        /// 結果計算データ
        /// </summary>
        private IResultCalcData moResultCalcData;

        /// <summary>
        /// 結果パラメータ
        /// </summary>
        private IResultParamData moResultParamData;

        /// <summary>
        /// パラメータ判定のイメージリスト
        /// </summary>
        private ImageList moParamJudgeImageList = new ImageList();

        /// <summary>
        /// スプリッター情報リスト
        /// </summary>
        private List<int> moSplitterDistanceList;

        /// <summary>
        /// グループ内の作成結果データリスト
        /// </summary>
        private List<IResultCalcData> moGroupProcessList = new List<IResultCalcData>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CtlContAnaResult()
        {
            // 初期化
            InitializeComponent();

            // メニュー設定
            SetMenu();

            // イベント登録
            trvCalcArea.SelectCalcDataEvent += OnSelectCalcData;
            // Handlers of one event run in the order they were added, so OnSelectCalcData stores
            // the selection and updates the menus before the label tree and the parameter list are
            // refilled.
            trvCalcArea.SelectCalcDataEvent += OnCalcuLabelDisplay;
            trvCalcArea.SelectCalcDataEvent += OnParamAreaDisplay;

            // Two images go in at a fixed order, Ok at index 0 and Error at index 1.
            // MakeListViewItem uses (int)Status - 1 as the index, so the icons line up only while
            // Ok converts to 1 and Error to 2.
            moParamJudgeImageList.ColorDepth = ColorDepth.Depth8Bit;
            moParamJudgeImageList.Images.Clear();
            moParamJudgeImageList.Images.Add(CalcJudgeIconManager.GetParameterImage(E_ParameterCondition.Ok));
            moParamJudgeImageList.Images.Add(CalcJudgeIconManager.GetParameterImage(E_ParameterCondition.Error));
            // Each row of the parameter list shows the image at its StateImageIndex, which is the
            // judgment icon picked in MakeListViewItem.
            lsvParamArea.StateImageList = moParamJudgeImageList;
        }

        #endregion 

        #region メソッド

        #region publicメソッド

        /// <summary>
        /// リソース読込み
        /// </summary>
        public void LoadResource()
        {
            // コマンドホルダメニュー文字列出力
            ContAnaMenuTool.SetMenuResString(chdContAnaResult);

            // リスト系リソースの変更
            lsvParamArea.LoadResource();
        }
        
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oFrame">表示しているFrameクラスのインスタンス</param>
        public void InitSettings(FrameContAna oFrame)
        {
            // Resources are reloaded even when oFrame is null, so this call can refresh the menu
            // and list strings without rebinding.
            LoadResource();

            // A null frame leaves the current binding and its subscriptions as they are.
            if (oFrame != null)
            {
                // Unsubscribes from the frame still held before it is replaced, so the old frame
                // and its manager stop reaching this control and a repeated call with the same
                // frame does not subscribe twice.
                this.EventDelete();

                this.moFrameContAna = oFrame;

                // EventRegist reads moFrameContAna, so it must come after the assignment above.
                this.EventRegist();

                // Runs the display-mode handler once by hand, so menus and the result tree match
                // the new frame before it raises any event of its own.
                this.OnChangeDisplayMode(this, new DisplayModeEventArgs(moFrameContAna.DisplayMode, moFrameContAna.CollationMode));
            }
        }

        /// <summary>
        /// 結果ツリーの表示
        /// </summary>
        /// <param name="eDisplayMode"></param>
        private void CalcAreaDisplay(E_ContAnaCoordinateMode eDisplayMode)
        {
            // Layout is held while the tree's nodes are replaced and resumed at the end of the
            // method.
            trvCalcArea.SuspendLayout();

            // Collation mode lists the collation results; every other mode lists the rectangular
            // and polar results.
            if (eDisplayMode == E_ContAnaCoordinateMode.Collation)
            {
                trvCalcArea.InitData(this.moFrameContAna.ContAnaManager.MakeCollationCalcList());
            }
            else
            {
                trvCalcArea.InitData(this.moFrameContAna.ContAnaManager.MakeRectPolarCalcList());
            }
            
            // 手動の点入力である場合は、該当ノードを検索する
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // During manual point input the node holding the manual base process is selected.
                // SearchNodeFromContAnaProcess returns null when that process is not in the tree,
                // and the null check below then clears the other panes.
                trvCalcArea.SelectedNode = SearchNodeFromContAnaProcess(this.moFrameContAna.ContAnaManager.ManualBaseContAnaProcess, trvCalcArea.Nodes);
            }
            else if (trvCalcArea.Nodes.Count > 0)
            {
                // 最後のプロセスを選択状態(アクティブ)にする
                trvCalcArea.SelectedNode = trvCalcArea.Nodes[trvCalcArea.Nodes.Count - 1];
            }
            else
            {
                // An empty tree has nothing to select.
                trvCalcArea.SelectedNode = null;
            }

            // With no selection the label tree and parameter list are emptied here, and
            // OnSelectCalcData is called directly with null, which drops the stored selection and
            // disables the selection-dependent commands.
            if (trvCalcArea.SelectedNode == null)
            {
                trvCalcLabel.Nodes.Clear();
                // 要素ラベルリストの初期化
                ClearParamArea();
                OnSelectCalcData(this, new ResultCalcDataEventArgs(null));
            }

            // Passing true makes the tree lay out at once with its new nodes.
            trvCalcArea.ResumeLayout(true);
        }

        /// <summary>
        /// 指定した結果データの要素を検索する
        /// </summary>
        /// <param name="oResultCalcData">検索する結果データの要素</param>
        /// <param name="oTreeNodeCollection">内部ノード集合</param>
        /// <returns>指定した要素のツリーのノードを返す(指定した要素がない場合はnull)</returns>
        private ResultTreeNode SearchNodeFromContAnaProcess(IResultCalcData oResultCalcData, TreeNodeCollection oTreeNodeCollection)
        {
            // Depth-first search: each node is compared before its children are searched, so the
            // first match in pre-order is returned, and null is returned when nothing in the
            // collection matches.
            ResultTreeNode oReturnNode = null;

            // ノードのリストを検索する
            foreach (ResultTreeNode node in oTreeNodeCollection)
            {
                // Equals is called on oResultCalcData, so it must not be null; the match uses
                // whatever equality that object's type defines.
                if (oResultCalcData.Equals(node.ResultCalcData))
                {
                    oReturnNode = node;
                    // The first match ends the search at this level without looking at later
                    // siblings.
                    break;
                }

                // 子ノードがある場合は再帰呼び出しする
                if (node.Nodes.Count > 0)
                {
                    // 内部ノードの場合は再帰呼び出しを行う
                    ResultTreeNode recursivityReturnNode = SearchNodeFromContAnaProcess(oResultCalcData, node.Nodes);

                    // nullではない場合はリスト脱出もしくは分岐する
                    if (recursivityReturnNode != null)
                    {
                        // A match found in a subtree is passed up unchanged and stops the loop at
                        // every level above it.
                        oReturnNode = recursivityReturnNode;
                        break;
                    }
                }
            }

            // Null here means neither this collection nor any subtree held the data.
            return oReturnNode;
        }

        /// <summary>
        /// リストビューを生成する
        /// </summary>
        /// <param name="oParamData">リストにする結果パラメータ</param>
        /// <returns>リストビュー</returns>
        private ListViewItem MakeListViewItem(IResultParamData oParamData)
        {
            // Builds one row: the symbol in the first column, then six sub-items in column order
            // actual, nominal, deviation, upper, lower and over quantity. For a status that
            // converts to 2 the index is 1, the Error icon added in the constructor. Tag keeps the
            // source parameter on the row.
            ListViewItem oListViewItem = new ListViewItem()
            {
                StateImageIndex = (int)oParamData.Status - 1, 
                Text = oParamData.Symbol, 
                SubItems =
			    { 
				    MakeListViewSubItem(oParamData.ActualToSystemStringUnit),
				    MakeListViewSubItem(oParamData.NominalToSystemStringUnit),
				    MakeListViewSubItem(oParamData.DeviationToSystemStringUnit), 
				    MakeListViewSubItem(oParamData.UpperToSystemStringUnit), 
				    MakeListViewSubItem(oParamData.LowerToSystemStringUnit), 
				    MakeListViewSubItem(oParamData.OverQuantityUnit)
			    },
                Tag = oParamData
            };

            return oListViewItem;
        }

        /// <summary>
        /// ListViewItemのSubItemを生成する
        /// </summary>
        /// <param name="sText">テキスト</param>
        /// <returns>生成したSubItem</returns>
        private ListViewItem.ListViewSubItem MakeListViewSubItem(string sText)
        {
            // Only Text is set; the row's font and color apply to the sub-item through the owning
            // item.
            ListViewItem.ListViewSubItem oListViewSubItem = new ListViewItem.ListViewSubItem()
            {
                Text = sText
            };

            // The sub-item is returned unattached; the SubItems initializer in MakeListViewItem
            // adds it to the row.
            return oListViewSubItem;
        }

        /// <summary>
        /// 描画用のイベント削除
        /// </summary>
        public void EventCancel()
        {
            // EventDelete needs the frame that is still held, so it runs before moFrameContAna is
            // cleared. After this call the hover and mouse-leave handlers return early, because
            // the frame is null.
            this.EventDelete();
            // Clearing the nodes here does not raise the selection handlers through this method,
            // so the label tree and parameter list keep their rows until the next rebuild.
            trvCalcArea.Nodes.Clear();
            // InitSettings must be called again before frame-dependent handlers do anything.
            this.moFrameContAna = null;
            // With no stored selection, OnChangeSelectFormState skips ChangeStateEnable.
            this.moResultCalcData = null;
        }

        /// <summary>
        /// イベント登録
        /// </summary>
        private void EventRegist()
        {
            // コンテキストメニューの状態設定
            Brasanor.Selrazo.Tims.ContAna.MenuItem.ContAnaMenuTool.ChangeEnableStateEvent += OnChangeSelectFormState;
          
            // Both frame subscriptions go through moFrameContAna and its ContAnaManager, so these
            // must be set first. The menu-tool event above is static, so it keeps a reference to
            // this control until EventDelete removes the handler.
            moFrameContAna.ChangeDisplayModeEvent += OnChangeDisplayMode;
            moFrameContAna.ContAnaManager.ChangeProcessListEvent += OnChangeProcessList;
        }

        /// <summary>
        /// イベント削除
        /// </summary>
        private void EventDelete()
        {
            // Nothing is subscribed unless a frame was bound, so the removals run only while one
            // is held; removing a handler that was never added does nothing.
            if (this.moFrameContAna != null)
            {
                // コンテキストメニューの状態設定
                Brasanor.Selrazo.Tims.ContAna.MenuItem.ContAnaMenuTool.ChangeEnableStateEvent -= OnChangeSelectFormState;
               
                moFrameContAna.ChangeDisplayModeEvent -= OnChangeDisplayMode;
                moFrameContAna.ContAnaManager.ChangeProcessListEvent -= OnChangeProcessList;
            }
        }

        #endregion

        #region trvCalcLabelイベント

        /// <summary>
        /// 要素ラベルツリー変更前処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void trvCalcLabel_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Root nodes of the label tree cannot be selected; only nodes that have a parent can
            // take the selection.
            if (e.Node.Parent == null)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region OnSelectCalcDataイベント

        /// <summary>
        /// 計算データを選択したときの処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">解析データ選択イベント引数</param>
        private void OnSelectCalcData(object sender, ResultCalcDataEventArgs e)
        {
            //解析プロセスが null でない場合
            if (e.ResultCalcData != null)
            {
                // 計算データの設定
                this.moResultCalcData = e.ResultCalcData;

                // メニューが選択データに依存しているため数値を再設定
                OnChangeSelectFormState(null, EventArgs.Empty);
            }
            else
            {
                // 計算データの設定初期化
                this.moResultCalcData = null;

                // 保持データなしもしくは、選択なしの場合はメニューを非活性化
                cmdChangeCalcCond.Enabled = false;
                // With no selection ChangeStateEnable cannot run, so the three commands that act
                // on one selected result are turned off here instead.
                cmdSelectRecalcExecute.Enabled = false;
                cmdSelectDeleteCalcData.Enabled = false;
            }
        }
        #endregion

        #region OnCalcuLabelDisplayイベント

        /// <summary>
        /// 解析データのノードをクリックしたときの計算条件ラベル表示の変更
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">データ選択イベント引</param>
        private void OnCalcuLabelDisplay(object sender, ResultCalcDataEventArgs e)
        {
            //解析プロセスが null でない場合
            if (e.ResultCalcData != null)
            {
                // ラベル表示
                trvCalcLabel.InitDataLabelDisplay(e.ResultCalcData);
            }
        }
        #endregion

        #region OnParamAreaDisplayイベント

        /// <summary>
        /// 解析データのノードをクリックしたときのパラメータ表示の変更
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">解析データ選択イベント引数</param>
        private void OnParamAreaDisplay(object sender, ResultCalcDataEventArgs e)
        {
            //解析プロセスが null でない場合
            if (e.ResultCalcData != null)
            {
                // 要素ラベルリストの初期化
                ClearParamArea();
                // A result with no parameter list leaves the list empty. The return comes before
                // SuspendLayout, so no suspend is left open.
                if (e.ResultCalcData.ResultParameterList == null)
                {
                    return;
                }
                // Layout is held while rows are added and resumed after the status checks.
                lsvParamArea.SuspendLayout();

                // Set for a min/max deviation output or deviation point whose status is
                // CollationError; it then marks every visible row as NG even when the parameter
                // itself is Ok.
                bool collationErrorFlag = false;

                // 教示点の比較解析処理が行われている可能性がある制御条件と、反転解析の No を除く
                if (e.ResultCalcData.Status == E_ProcessCondition.Ok
                    || e.ResultCalcData.Status == E_ProcessCondition.CollationOk
                    || e.ResultCalcData.Status == E_ProcessCondition.CollationError)
                {
                    // Only results in Ok, CollationOk or CollationError get rows; for any other
                    // status, CalcError or None for example, the list stays empty.
                    if (e.ResultCalcData.ProcessType == E_ContAnaProcessType.MinDeviationOutput
                        || e.ResultCalcData.ProcessType == E_ContAnaProcessType.MaxDeviationOutput)
                    {
                        if (e.ResultCalcData.Status == E_ProcessCondition.CollationError)
                        {
                            collationErrorFlag = true;
                        }
                    }

                    // A deviation point in CollationError is flagged the same way as the min/max
                    // deviation outputs above.
                    if (e.ResultCalcData.ProcessType == E_ContAnaProcessType.DeviationPoint)
                    {
                        if (e.ResultCalcData.Status == E_ProcessCondition.CollationError)
                        {
                            collationErrorFlag = true;
                        }
                    }

                    // パラメータエリアのリストビューに追加
                    foreach (IResultParamData oParamData in e.ResultCalcData.ResultParameterList)
                    {
                        // Parameters whose ParamAreaVisible is false get no row.
                        if (oParamData.ParamAreaVisible)
                        {
                            // リストビュー追加
                            lsvParamArea.Items.Add(MakeListViewItem(oParamData));

                            // Example: a DeviationPoint in CollationError whose parameter is Ok is
                            // colored because of the flag, while an Ok result with an Error
                            // parameter is colored because of that parameter.
                            if (oParamData.Status == E_ParameterCondition.Error || collationErrorFlag)
                            {
                                // The NG color is read from the shared general settings on every
                                // colored row, so a settings change shows the next time the list
                                // is filled.
                                AnaResultDispInfo oResultAnaInstance = ContAnaSystemCond.GetInstance.GeneralSettingAnaResultSettingCond;
                                // The row just added is the last item, so Count - 1 picks it.
                                // UseItemStyleForSubItems defaults to true, so ForeColor colors
                                // the whole row.
                                lsvParamArea.Items[lsvParamArea.Items.Count - 1].ForeColor = oResultAnaInstance.DispNgColor;
                            }
                        }
                    }
                }
                // Layout resumes only inside the non-null branch, matching the SuspendLayout
                // above.
                lsvParamArea.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Empties the parameter list. Mono's ListView keeps its hot row's index through Clear, and its next mouse move off
        /// the rows reads that row: the emptied list starts without a hot row.
        /// </summary>
        private void ClearParamArea()
        {
            // Clear removes rows only; the hot row is reset on the next line.
            lsvParamArea.Items.Clear();
            // HotItemIndex is non-public, so it is reached by reflection. The null-conditional
            // skips the call when the running ListView has no such property, which leaves just the
            // Clear above.
            typeof(ListView).GetProperty("HotItemIndex", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(lsvParamArea, -1, null);
        }
        #endregion

        #region OnMenuItemFrameイベント

        /// <summary>
        /// コンテキストメニュー  イベント【OnMenuItemFrame_Click】
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">クリックイベント情報</param>
        private void OnMenuItemFrame_Click(object sender, ClickEventArgs e)
        {
            // コンテキストメニューの引数取得
            IMenuItemFrame iMenuItemFrame = ((C1Command)sender).UserData as IMenuItemFrame;

            // UserData was set in SetMenuUserData. A command whose UserData does not implement
            // IMenuItemFrame does nothing on click.
            if (iMenuItemFrame != null)
            {
                // A TimsException thrown by the check, the logging or the action is shown to the
                // user, and nothing after the throwing call in the block runs.
                try
                {
                    // キャンセルチェック
                    ContAnaMenuItemBase contAnaMenu = iMenuItemFrame as ContAnaMenuItemBase;
                    // The cancel check runs before anything is logged or executed; it needs the
                    // menu as ContAnaMenuItemBase, its base class.
                    this.moFrameContAna.CancelCheck(contAnaMenu);
                    // The info log id comes from the menu item object, so each command writes its
                    // own entry.
                    moTimsLog.Info(contAnaMenu.InfoLogId);
                    // メニューの実行
                    iMenuItemFrame.Execute(this.moFrameContAna);
                }
                catch (TimsException exception)
                {
                    exception.ShowMessage();
                }
            }
        }

        #endregion

        #region OnMenuItemFrameResultイベント

        /// <summary>
        /// コンテキストメニュー  イベント【OnMenuItemFrameResult_Click】
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">クリックイベント情報</param>
        private void OnMenuItemFrameResult_Click(object sender, ClickEventArgs e)
        {
            // コンテキストメニューの引数取得
            IMenuItemFrameResult iMenuItemFrameResult = ((C1Command)sender).UserData as IMenuItemFrameResult;

            // Same flow as OnMenuItemFrame_Click, but the action also gets the selected result
            // stored by OnSelectCalcData.
            if (iMenuItemFrameResult != null)
            {
                // A TimsException from the check or the action is shown as a message and the
                // remaining steps are skipped.
                try
                {
                    // キャンセルチェック
                    ContAnaMenuItemBase contAnaMenu = iMenuItemFrameResult as ContAnaMenuItemBase;
                    // The check runs before the log entry and the action, so a cancelled command
                    // leaves no log line.
                    this.moFrameContAna.CancelCheck(contAnaMenu);
                    moTimsLog.Info(contAnaMenu.InfoLogId);
                    // メニューの実行
                    iMenuItemFrameResult.Execute(this.moFrameContAna, this.moResultCalcData);
                }
                catch (TimsException exception)
                {
                    exception.ShowMessage();
                }
            }
        }

        #endregion

        #region OnMenuItemCmdFrameイベント

        /// <summary>
        /// コンテキストメニュー  イベント【OnMenuItemCmdFrame_Click】
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">クリックイベント情報</param>
        private void OnMenuItemCmdFrame_Click(object sender, ClickEventArgs e)
        {
            // コンテキストメニューの引数取得
            IMenuItemCmdFrame iMenuItemCmdFrame = ((C1Command)sender).UserData as IMenuItemCmdFrame;

            // Commands wired here return an undo command instead of acting through Execute.
            if (iMenuItemCmdFrame != null)
            {
                // A TimsException from any step is shown as a message, and no undo command is
                // recorded.
                try
                {
                    // キャンセルチェック
                    ContAnaMenuItemBase contAnaMenu = iMenuItemCmdFrame as ContAnaMenuItemBase;
                    // Cancel check first, as in the other click handlers.
                    this.moFrameContAna.CancelCheck(contAnaMenu);
                    moTimsLog.Info(contAnaMenu.InfoLogId);
                    // Building the command through GetCommand is what carries out the action, and
                    // the returned object allows it to be undone.
                    IUndoCommand oUndoCommand = iMenuItemCmdFrame.GetCommand(this.moFrameContAna);
                    // A null command, or any command during manual input, is not added to the undo
                    // history.
                    if (oUndoCommand != null &&  !moFrameContAna.ContAnaManager.IsAvailableManual)
                    {
                        // Undo commands go to DocumentManager.ActiveDocument, the document active
                        // at click time.
                        DocumentManager.ActiveDocument.AddUndoCommand(oUndoCommand);
                    }
                }
                catch (TimsException exception)
                {
                    exception.ShowMessage();
                }
            }
        }

        #endregion

        #region OnMenuItemCmdFrameResultイベント

        /// <summary>
        /// コンテキストメニュー  イベント【OnMenuItemCmdFrameResult_Click】
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">クリックイベント情報</param>
        private void OnMenuItemCmdFrameResult_Click(object sender, ClickEventArgs e)
        {
            // コンテキストメニューの引数取得
            IMenuItemCmdFrameResult iMenuItemCmdFrameResult = ((C1Command)sender).UserData as IMenuItemCmdFrameResult;
            // Declared outside the try, unlike the other handlers; it is only assigned inside.
            ContAnaMenuItemBase contAnaMenu = null;
            // UserData that does not implement IMenuItemCmdFrameResult makes the click do nothing.
            if (iMenuItemCmdFrameResult != null)
            {
                // A TimsException from any step is shown as a message, and no undo command is
                // recorded.
                try
                {
                    // キャンセルチェック
                    contAnaMenu = iMenuItemCmdFrameResult as ContAnaMenuItemBase;
                    // Cancel check comes before the log entry and the command.
                    this.moFrameContAna.CancelCheck(contAnaMenu);
                    moTimsLog.Info(contAnaMenu.InfoLogId);
                    // The command receives both the frame and the result stored by
                    // OnSelectCalcData.
                    IUndoCommand oUndoCommand = iMenuItemCmdFrameResult.GetCommand(this.moFrameContAna, this.moResultCalcData);
                    // Nothing is recorded for a null command or while manual input is active.
                    if (oUndoCommand != null && !moFrameContAna.ContAnaManager.IsAvailableManual)
                    {
                        DocumentManager.ActiveDocument.AddUndoCommand(oUndoCommand);
                    }
                }
                catch (TimsException exception)
                {
                    exception.ShowMessage();
                }
            }
        }

        #endregion

        #region OnMenuItemCmdFrameParameterResultイベント

        /// <summary>
        /// コンテキストメニュー  イベント【OnMenuItemCmdFrameParameterResult_Click】
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">クリックイベント情報</param>
        private void OnMenuItemCmdFrameParameterResult_Click(object sender, ClickEventArgs e)
        {
            // コンテキストメニューの引数取得
            C1Command oC1Command = (C1Command)sender;
            // Both casts read the same UserData: the interface supplies the action and log id, the
            // base class is what CancelCheck takes.
            IMenuItemCmdFrameParameterResult iMenuItemCmdFrameParameterResult = oC1Command.UserData as IMenuItemCmdFrameParameterResult;
            // The base-class cast is made before the null check on the interface, and only the
            // interface result decides whether anything runs.
            ContAnaMenuItemBase contAnaMenu = oC1Command.UserData as ContAnaMenuItemBase;
            if (iMenuItemCmdFrameParameterResult != null)
            {
                // A TimsException from any step is shown as a message, and no undo command is
                // recorded.
                try
                {
                    // キャンセルチェック
                    this.moFrameContAna.CancelCheck(contAnaMenu);
                    // Here the log id is read through the interface, not the base class.
                    moTimsLog.Info(iMenuItemCmdFrameParameterResult.InfoLogId);
                    // 結果パラメータを結果計算データから検索
                    int iIndex = this.moResultCalcData.ResultParameterList.IndexOf(this.moResultParamData);

                    // iIndex is the position of moResultParamData, the parameter right-clicked in
                    // the list, within the selected result's parameter list; IndexOf gives -1 when
                    // it is not in that list.
                    IUndoCommand oUndoCommand = iMenuItemCmdFrameParameterResult.GetCommand(this.moFrameContAna, 
                            this.moResultCalcData, iIndex);
                    // Same undo rule as the other command handlers: skipped for null and during
                    // manual input.
                    if (oUndoCommand != null && !moFrameContAna.ContAnaManager.IsAvailableManual)
                    {
                        // The parameter-level command joins the same undo history as the
                        // result-level ones.
                        DocumentManager.ActiveDocument.AddUndoCommand(oUndoCommand);
                    }
                }
                catch (TimsException exception)
                {
                    exception.ShowMessage();
                }
            }
        }

        #endregion

        #region OnItemMouseHoverイベント

        /// <summary>
        /// カーソルをアイテム上に置いたときパラメータが表示されるリストビューの
        /// カーソルの表示を矢印にする処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">カーソルの位置</param>
        private void lsvParamArea_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Every item hover sets the list's cursor to the arrow.
            this.lsvParamArea.Cursor = Cursors.Arrow;
        }

        #endregion

        #region OnNodeMouseHoverイベント

        /// <summary>
        /// カーソルをノード上に置いたとき解析結果の点入力が表示されるリストビューの
        /// カーソルの表示を矢印にする処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">カーソルのあるノード</param>
        private void trvCalcArea_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Hovering before InitSettings or after EventCancel does nothing.
            if (this.moFrameContAna == null)
            {
                return;
            }

            // フラグ初期化(falseで初期化し、ツリー上を移動したときだけtrueにし切り替える。)
            bool refreshFlag = false;

            // 変数初期化
            if (moGroupProcessList.Count > 0)
            {
                // Any previous group highlight is dropped; the flag makes sure the selection layer
                // is redrawn without it.
                moGroupProcessList.Clear();
                // Set even when the new node is not a group, so the old highlight disappears.
                refreshFlag = true;
            }

            // マウスオーバーされたノードによって、輪郭解析画面にデータを渡して、要素データの色を変えたり要素全体を大き目の点で囲む処理を行う。
            ResultTreeNode resultNode = e.Node as ResultTreeNode;
            // The hovered node's result data decides between a group highlight and a single-result
            // hover handled by the frame.
            IResultCalcData oResultCalcData = resultNode.ResultCalcData;

            // 判定結果データか判定
            if (oResultCalcData.IsGroupElement)
            {
                // 解析要素がある場合はハイライトする要素色で囲む
                foreach (BaseContAnaProcess oBaseContAnaProcess in oResultCalcData.ResultCalcDataList)
                {
                    // プロセスの条件確認
                    if (this.moFrameContAna.DisplayMode != oBaseContAnaProcess.CoordinateMode
                        || oBaseContAnaProcess.Status == E_ProcessCondition.None
                        || oBaseContAnaProcess.Status == E_ProcessCondition.CalcError)
                    {
                        // Members in another coordinate mode than the frame shows, not yet
                        // computed (None) or failed (CalcError) are left out of the highlight.
                        continue;
                    }

                    // Each accepted member is added, followed by its own child results, so
                    // GroupPreview draws both.
                    moGroupProcessList.Add(oBaseContAnaProcess);

                    foreach (IResultCalcData iResultCandPointData in oBaseContAnaProcess.ResultCalcDataList)
                    {
                        // Child results are added without the mode and status filter applied to
                        // their parent.
                        moGroupProcessList.Add(iResultCandPointData);
                    }
                }

                // The frame's active elements are cleared; the group is shown instead from
                // moGroupProcessList through GroupPreview.
                this.moFrameContAna.ActiveElementsClear();
                // The selection layer must redraw to show the newly filled list.
                refreshFlag = true;
            }
            else
            {
                // 要素データ解析結果表示を呼出す
                this.moFrameContAna.OnHoverCalcData(oResultCalcData);
            }

            // Redraws only when the highlight list was emptied or refilled; single-result hovers
            // are drawn by the frame itself.
            if (refreshFlag)
            {
                // 選択中のエレメンツをクリア
                moFrameContAna.ActiveController.RefreshLayer(E_LayerDrawFlag.SelectionLayer);
            }
        }
        #endregion

        #region MouseLeaveイベント

        /// <summary>
        /// マウスが得点ツリー上から出た場合
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void trvCalcArea_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the tree before InitSettings or after EventCancel does nothing.
            if (moFrameContAna == null)
            {
                return;
            }

            // The frame's hover highlight is cleared on every exit from the tree.
            moFrameContAna.ActiveElementsClear();

            // 変数初期化
            if (moGroupProcessList.Count > 0)
            {
                // The layer is redrawn only when a group highlight existed, so plain exits cause
                // no extra redraw.
                moGroupProcessList.Clear();
                // 選択中のエレメンツをクリア
                moFrameContAna.ActiveController.RefreshLayer(E_LayerDrawFlag.SelectionLayer);
            }
        }
        #endregion 

        #region GroupPreview

        /// <summary>
        /// 指定した図形オブジェクトを囲む
        /// </summary>
        /// <param name="oResultDrawControl">結果描画コントロール</param>
        public void GroupPreview(IResultDrawControl oResultDrawControl)
        {
            // Draws each collected entry on the selection layer in the preview color from the
            // manager's element display conditions; an empty list draws nothing.
            foreach (IResultCalcData oResultCalcData in moGroupProcessList)
            {
                // 型変換
                BaseContAnaProcess oBaseContAnaProcess = oResultCalcData as BaseContAnaProcess;

                // 要素要素データ描画処理
                oBaseContAnaProcess.SelectedPreview(
                    oResultDrawControl,
                    E_TargetLayer.Selection,
                    this.moFrameContAna.ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor);
            }
        }

        #endregion

        #region MenuDisplayLayoutChangeEnabledCheckedメソッド

        /// <summary>
        /// 要素のメニューに表示設定がある場合の表示状態の設定（表示中かどうかのチェックも含む）
        /// </summary>
        /// <param name="oC1Command">C1Command</param>
        /// <param name="eDisplayInfo">表示オプションかどうか</param>
        private void MenuDisplayLayoutChangeEnabledChecked(C1Command oC1Command, E_DisplayInfo eDisplayInfo)
        {
            // Maps a display state to a command: None gives disabled and unchecked, On gives
            // enabled and checked, Off gives enabled and unchecked; any other value leaves the
            // command as it was.
            switch (eDisplayInfo)
            {
                case E_DisplayInfo.None:
                    // 非活性にする
                    oC1Command.Enabled = false;
                    oC1Command.Checked = false;
                    break;
                case E_DisplayInfo.On:
                    // 活性にする
                    oC1Command.Enabled = true;
                    // 表示中にする
                    oC1Command.Checked = true;
                    break;
                case E_DisplayInfo.Off:
                    // 活性にする
                    oC1Command.Enabled = true;
                    // 非表示にする
                    oC1Command.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// 寸法線のメニューに表示設定がある場合の表示状態の設定（選択できるかどうかのチェックも含む）
        /// </summary>
        private void MenuDimensionSelectEnabledChecked()
        {
            // Dimension line selection is enabled only when four checks pass in order: the
            // selection is a BaseContAnaProcess, the change-display command is enabled, its
            // dimension line is On, and its coordinate mode equals the frame's.
            BaseContAnaProcess oContAnaProcess = moResultCalcData as BaseContAnaProcess;
            if (oContAnaProcess == null)
            {
                // A result that is not a process, such as a group element, has no dimension line
                // to select.
                cmdDimensionLineSelect.Enabled = false;
                return;
            }

            // 寸法線の表示変更が無効の場合
            if (cmdDimensionLineChangeDisplay.Enabled == false)
            {
                // cmdDimensionLineChangeDisplay.Enabled must already be final, so the caller sets
                // it before calling this method.
                cmdDimensionLineSelect.Enabled = false;
                return;
            }

            // 【コンテキストメニューの表示 寸法線表示】がオフの場合
            if (moResultParamData.MakeGetDimensionLineDisplayInfo() != E_DisplayInfo.On)
            {
                // Only a dimension line that is currently shown can be selected; Off and None both
                // disable selection.
                cmdDimensionLineSelect.Enabled = false;
                return;
            }

            // 解析画面と解析結果の座標モードが違う場合
            if (oContAnaProcess.CoordinateMode != moFrameContAna.DisplayMode)
            {
                // Example: a polar process while the frame shows rectangular coordinates is
                // disabled here.
                cmdDimensionLineSelect.Enabled = false;
                return;
            }

            // Reached only when every check above passed.
            cmdDimensionLineSelect.Enabled = true;
        }

        /// <summary>
        /// 教示点作成条件の表示の設定を行う
        /// </summary>
        /// <param name="oResultCalcData">要素データ</param>
        private void SetElementDisplayChangeMenu(IResultCalcData oResultCalcData)
        {
            // 要素固有のデータがない場合は、非活性に設定
            BaseContAnaProcess oContAnaProcess = oResultCalcData as BaseContAnaProcess;
            // Null display info means the result has no element-specific display settings, handled
            // by the else branch below.
            ElementDisplayInfo oElementDispInfo = oResultCalcData.MakeGetElementDisplayInfo();

            if (oElementDispInfo != null)
            {
                // 表示変更可能で表示されているなら、チェックを入れる
                MenuDisplayLayoutChangeEnabledChecked(cmdMultiDimensionLineChangeDisplay, oElementDispInfo.DimensionLine);
                // Each toggle takes its enabled and checked state from the matching field of the
                // display info.
                MenuDisplayLayoutChangeEnabledChecked(cmdElementLabelChangeDisplay, oElementDispInfo.ElementLabel);
                MenuDisplayLayoutChangeEnabledChecked(cmdLeaderChangeDisplay, oElementDispInfo.Leader);

                // The leader toggle is disabled while element labels are Off, whatever the
                // leader's own state; its checked mark stays as set above.
                if (oElementDispInfo.ElementLabel == E_DisplayInfo.Off)
                {
                    cmdLeaderChangeDisplay.Enabled = false;
                }

                // Geometric figure and calc point toggles follow the same mapping.
                MenuDisplayLayoutChangeEnabledChecked(cmdGeometricElementPointChangeDisplay, oElementDispInfo.GeometricElementPoint);
                MenuDisplayLayoutChangeEnabledChecked(cmdGeometricFigureChangeDisplay, oElementDispInfo.GeometricFigure);
                MenuDisplayLayoutChangeEnabledChecked(cmdCalcPointChangeDisplay, oElementDispInfo.CalcPoint);

                // Results that are not processes cannot use the manual recalc toggles.
                if (oContAnaProcess == null)
                {
                    cmdRecalcManualInput.Enabled = false;
                    cmdRecalcManualInput.Checked = false;

                    cmdRevivalManualInputDisplay.Enabled = false;
                    cmdRevivalManualInputDisplay.Checked = false;
                }
                else
                {
                    // 表示変更が可能な場合かつ、再計算のマニュアル入力が可能な場合は、ムービングメニューの表示を行う
                    this.cmdRecalcManualInput.Enabled = oContAnaProcess.IsRecalcManualInputAvailable & ContAnaMenuTool.IsElementDisplayChangeState;
                    // & on two bools evaluates both sides; enabled needs both recalc availability
                    // and the display-change state.
                    this.cmdRecalcManualInput.Checked = oContAnaProcess.RecalcCond.RecalcManualFlag;

                    this.cmdRevivalManualInputDisplay.Enabled = oContAnaProcess.IsRecalcManualInputAvailable & ContAnaMenuTool.IsElementDisplayChangeState;
                    // Checked states mirror the process's recalc condition flags.
                    this.cmdRevivalManualInputDisplay.Checked = oContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag;
                }

                // 表示変更状態かつ解析状態、解析計算エラー状態のものが選択された場合は活性にする
                if (ContAnaMenuTool.IsElementDisplayChangeState == false
                    || this.moFrameContAna.ContAnaManager.IsAvailableManual
                    || oResultCalcData.Status == E_ProcessCondition.CalcError
                    || oResultCalcData.Status == E_ProcessCondition.None)
                {
                    // Overrides the enablement set above: outside the display-change state, during
                    // manual input, or for CalcError or None results, the six toggles are disabled
                    // but keep their checked marks.
                    cmdMultiDimensionLineChangeDisplay.Enabled = false;
                    cmdElementLabelChangeDisplay.Enabled = false;
                    cmdLeaderChangeDisplay.Enabled = false;
                    cmdGeometricElementPointChangeDisplay.Enabled = false;
                    cmdGeometricFigureChangeDisplay.Enabled = false;
                    cmdCalcPointChangeDisplay.Enabled = false;
                }
            }
            else
            {
                // 教示点作成未解析ならば非活性にして表示にはチェックしない
                cmdMultiDimensionLineChangeDisplay.Enabled = false;
                // Without display info every display toggle is disabled and unchecked.
                cmdMultiDimensionLineChangeDisplay.Checked = false;

                cmdElementLabelChangeDisplay.Enabled = false;
                cmdElementLabelChangeDisplay.Checked = false;

                cmdLeaderChangeDisplay.Enabled = false;
                cmdLeaderChangeDisplay.Checked = false;

                cmdGeometricElementPointChangeDisplay.Enabled = false;
                cmdGeometricElementPointChangeDisplay.Checked = false;

                cmdGeometricFigureChangeDisplay.Enabled = false;
                cmdGeometricFigureChangeDisplay.Checked = false;

                cmdCalcPointChangeDisplay.Enabled = false;
                cmdCalcPointChangeDisplay.Checked = false;

                // Non-process results also lose the manual recalc toggles, and nothing else is
                // left to set.
                if (oContAnaProcess == null)
                {
                    cmdRecalcManualInput.Enabled = false;
                    cmdRecalcManualInput.Checked = false;

                    cmdRevivalManualInputDisplay.Enabled = false;
                    cmdRevivalManualInputDisplay.Checked = false;

                    // The manual recalc settings below apply only to processes.
                    return;
                }

                // 表示変更が可能な場合かつ、再計算のマニュアル入力が可能な場合は、ムービングメニューの表示を行う
                this.cmdRecalcManualInput.Enabled = oContAnaProcess.IsRecalcManualInputAvailable;
                // Unlike the branch with display info, enabled state here depends only on recalc
                // availability, not on the display-change state.
                this.cmdRecalcManualInput.Checked = oContAnaProcess.RecalcCond.RecalcManualFlag;

                this.cmdRevivalManualInputDisplay.Enabled = oContAnaProcess.IsRecalcManualInputAvailable;
                this.cmdRevivalManualInputDisplay.Checked = oContAnaProcess.RecalcCond.RecalcDispSetRevivalFlag;
            }
        }

        #endregion

        #region ClickCalcDataイベント
        /// <summary>
        /// 解析点集合データがクリックされた時に呼び出すイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">クリックノード </param>
        private void trvCalcArea_ClickCalcDataEvent(object sender,ClickCalcDataEventArgs e)
        {
            // Both buttons need the clicked node's data: right click for the menu state, left
            // click for the frame.
            IResultCalcData oResultCalcData = ((ResultTreeNode)e.TreeNode).ResultCalcData;

            // 右クリックならば
            if (e.MouseEventArgs.Button == MouseButtons.Right)
            {
                // A right click ends any dimension line operation in progress before the menu
                // opens.
                this.moFrameContAna.ActiveController.ClearDimesionLineOperation();
                // RectCoord and PolarCoord show every display toggle. Other modes hide the leader and
                // geometric figure toggles. Visibility is set before Enabled and Checked, and the
                // menu is shown last, so it opens in its final state.
                if (this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord
                    || this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
                {
                    // 表示変更メニューを表示する
                    this.cmdMultiDimensionLineChangeDisplay.Visible = true;
                    this.cmdElementLabelChangeDisplay.Visible = true;
                    this.cmdLeaderChangeDisplay.Visible = true;
                    this.cmdGeometricElementPointChangeDisplay.Visible = true;
                    this.cmdGeometricFigureChangeDisplay.Visible = true;
                    this.cmdCalcPointChangeDisplay.Visible = true;
                    this.cmdRecalcManualInput.Visible = true;
                    this.cmdRevivalManualInputDisplay.Visible = true;
                }
                else
                {
                    // 表示変更メニューを表示する
                    this.cmdMultiDimensionLineChangeDisplay.Visible = true;
                    this.cmdElementLabelChangeDisplay.Visible = true;
                    this.cmdLeaderChangeDisplay.Visible = false;
                    this.cmdGeometricElementPointChangeDisplay.Visible = true;
                    this.cmdGeometricFigureChangeDisplay.Visible = false;
                    this.cmdCalcPointChangeDisplay.Visible = true;
                    this.cmdRecalcManualInput.Visible = true;
                    this.cmdRevivalManualInputDisplay.Visible = true;
                }

                // メニューの表示を状態に合わせて設定する
                SetElementDisplayChangeMenu(oResultCalcData);
                // 右クリックメニュー表示
                this.ccmContAnaResult.ShowContextMenu((Control)sender, new Point(e.MouseEventArgs.X,e.MouseEventArgs.Y));

            }
            else
            {
                // 要素データ結果表示を呼出す
                this.moFrameContAna.OnClickCalcData(oResultCalcData);
            }
        }


        #endregion

        #region OnChangeDisplayModeイベント
        /// <summary>
        /// 表示座標モード変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">表示モード </param>
        private void OnChangeDisplayMode(object sender, DisplayModeEventArgs e)
        {
            // 全レイアウト削除のメニュー表示
            InitAllLayoutDelete(e.DisplayMode);
            // 全計算結果削除のメニュー表示
            InitAllDeleteCalcData(e.DisplayMode);

            // 全レイアウト削除が可能な場合は、表示要素削除を表示する
            if (this.cmuAllLayoutDelete.Enabled)
            {
                // cmuAllLayoutDelete.Enabled was just set by InitAllLayoutDelete, so the six
                // delete commands get their visibility only when layout deletion is allowed;
                // otherwise they keep their earlier visibility.
                if ((e.DisplayMode == E_ContAnaCoordinateMode.RectCoord
                    || e.DisplayMode == E_ContAnaCoordinateMode.PolarCoord))
                {
                    // 全要素寸法線削除を表示する
                    this.cmdAllDimensionLineDelete.Visible = true;
                    this.cmdAllElementLabelDelete.Visible = true;
                    this.cmdAllLeaderDelete.Visible = true;
                    this.cmdAllGeometricElementPointDelete.Visible = true;
                    this.cmdAllGeometricFigureDelete.Visible = true;
                    this.cmdAllCalcPointDelete.Visible = true;

                }
                else
                {
                    // 全要素寸法線削除を表示する
                    this.cmdAllDimensionLineDelete.Visible = true;
                    this.cmdAllElementLabelDelete.Visible = true;
                    // Other modes hide leader and geometric figure deletion, matching the display
                    // toggles hidden in the tree's context menu.
                    this.cmdAllLeaderDelete.Visible = false;
                    this.cmdAllGeometricElementPointDelete.Visible = true;
                    this.cmdAllGeometricFigureDelete.Visible = false;
                    this.cmdAllCalcPointDelete.Visible = true;
                }
            }

            // グループ表示の有効無効の設定
            GroupDisplay(e.DisplayMode);

            // 結果ツリーの表示
            CalcAreaDisplay(e.DisplayMode);

            // グループ表示アイコン変更
            SetGroupDisplayIcon();
        }

        /// <summary>
        /// 全計算結果削除の表示状態を設定する
        /// </summary>
        /// <param name="eCoordinateMode">座標モード</param>
        private void InitAllDeleteCalcData(E_ContAnaCoordinateMode eCoordinateMode)
        {
            // 照合モードであるなら非表示にして終了
            if (eCoordinateMode == E_ContAnaCoordinateMode.Collation)
            {
                // Collation mode hides all-delete and returns before its enabled state is touched.
                this.cmdAllDeleteCalcData.Visible = false;
                return;
            }

            // Every non-collation mode shows the command; only the enabled state varies below.
            this.cmdAllDeleteCalcData.Visible = true;

            // 表示モードが手動である場合
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // Manual input disables deleting all results.
                this.cmdAllDeleteCalcData.Enabled = false;
                return;
            }

            // 表示モードで解析結果が無い場合
            if (this.moFrameContAna.ContAnaManager.ExistDisplayModeCalc(eCoordinateMode) == false)
            {
                // With no result in this coordinate mode there is nothing to delete.
                this.cmdAllDeleteCalcData.Enabled = false;
                return;
            }

            // Reached only outside manual input with at least one result in the mode.
            this.cmdAllDeleteCalcData.Enabled = true;
        }

        /// <summary>
        /// 全レイアウト削除の表示状態を設定する
        /// </summary>
        /// <param name="eCoordinateMode">座標モード</param>
        private void InitAllLayoutDelete(E_ContAnaCoordinateMode eCoordinateMode)
        {
            // The layout-delete menu is visible in every mode, collation included.
            this.cmuAllLayoutDelete.Visible = true;

            // 表示モードが手動である場合
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // Manual input disables layout deletion.
                this.cmuAllLayoutDelete.Enabled = false;
                return;
            }

            // 表示モードで解析結果が無い場合
            if (this.moFrameContAna.ContAnaManager.ExistDisplayModeCalc(eCoordinateMode) == false)
            {
                // No result in this mode means no layout to delete.
                this.cmuAllLayoutDelete.Enabled = false;
                return;
            }

            this.cmuAllLayoutDelete.Enabled = true;
        }

        #endregion

        #region OnChangeProcessListイベント
        /// <summary>
        /// プロセス一覧変更のメニュー状態の再解析
        /// </summary>
        /// <param name="sender">プロセス一覧変更の発生元</param>
        /// <param name="e"></param>
        private void OnChangeProcessList(object sender, EventArgs e)
        {
            // Any change to the process list rebuilds menus and the tree as if the display mode
            // had changed, using the frame's current modes.
            OnChangeDisplayMode(this, new DisplayModeEventArgs(moFrameContAna.DisplayMode, moFrameContAna.CollationMode));
        }
        #endregion

        #region SetVisualStyle

        /// <summary>
        /// ビジュアルスタイルの設定
        /// </summary>
        /// <param name="eStyle">ビジュアルスタイルの情報</param>
        public void SetVisualStyle(C1.Win.C1Command.VisualStyle eStyle)
        {
            // Only the toolbar takes the visual style.
            this.ctbCalcArea.VisualStyle = eStyle;
        }

        #endregion

        #region ChangeStateEnable
        /// <summary>
        /// 活性・非活性の切り替え
        /// </summary>
        private void ChangeStateEnable()
        {
            // 表示モードが手動である場合
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // Manual input turns off all six result commands and returns; the group commands
                // are set by GroupDisplay.
                this.cmdChangeCalcCond.Enabled = false;
                this.cmdCalcCondSetDefault.Enabled = false;
                this.cmdSelectRecalcExecute.Enabled = false;
                this.cmdSelectDeleteCalcData.Enabled = false;
                this.cmdAllDeleteCalcData.Enabled = false;
                this.cmuAllLayoutDelete.Enabled = false;

                return;
            }

            // 表示座標 == 選択データの場合
            if (moFrameContAna.ContAnaManager.DataCondition != E_DataCondition.None)
            {
                // When the data condition is not None, layout deletion and resetting to defaults
                // are always off, and the other commands follow the selected result's own menu
                // flags.
                this.cmdAllDeleteCalcData.Enabled = ContAnaMenuTool.IsCalcResultState;
                // moResultCalcData is read without a null check; OnChangeSelectFormState only
                // calls this method when it is set.
                this.cmdSelectDeleteCalcData.Enabled = this.moResultCalcData.IsDeleteCalcDataMenu;
                this.cmuAllLayoutDelete.Enabled = false;

                this.cmdCalcCondSetDefault.Enabled = false;

                if (this.moResultCalcData.Status != E_ProcessCondition.None
                && ContAnaMenuTool.IsCalcResultState)
                {
                    // Changing the calculation condition also needs a status other than None and
                    // the calc-result state.
                    this.cmdChangeCalcCond.Enabled = this.moResultCalcData.IsChangeCalcCondMenu;
                }
                else
                {
                    this.cmdChangeCalcCond.Enabled = false;
                }
                // Recalc needs the result's recalc flag and a status other than None; & evaluates
                // both sides.
                this.cmdSelectRecalcExecute.Enabled = this.moResultCalcData.IsRecalcExecuteMenu
                                                    & !(this.moResultCalcData.Status == E_ProcessCondition.None);
            }
            else
            {
                // With the data condition None, all-delete follows the calc-result state and
                // layout deletion follows the display-change state.
                this.cmdAllDeleteCalcData.Enabled = ContAnaMenuTool.IsCalcResultState;
                this.cmuAllLayoutDelete.Enabled = ContAnaMenuTool.IsElementDisplayChangeState;

                // Per-result commands can be enabled only for Ok, CollationOk and CollationError;
                // every other status disables all four.
                switch (this.moResultCalcData.Status)
                {
                    case E_ProcessCondition.Ok:
                    case E_ProcessCondition.CollationOk:
                    case E_ProcessCondition.CollationError:
                        // Outside the calc-result state even a valid result gets all four commands
                        // disabled.
                        if (ContAnaMenuTool.IsCalcResultState)
                        {
                            this.cmdSelectDeleteCalcData.Enabled = this.moResultCalcData.IsDeleteCalcDataMenu;

                            // グループ要素の場合は無効にする
                            if (this.moResultCalcData.IsGroupElement)
                            {
                                // A group element cannot be reset to default conditions, while it
                                // may still change them on the next line.
                                this.cmdCalcCondSetDefault.Enabled = false;
                            }
                            else
                            {
                                this.cmdCalcCondSetDefault.Enabled = this.moResultCalcData.IsChangeCalcCondMenu;
                            }

                            this.cmdChangeCalcCond.Enabled = this.moResultCalcData.IsChangeCalcCondMenu;
                            this.cmdSelectRecalcExecute.Enabled = this.moResultCalcData.IsRecalcExecuteMenu
                                                                & !(this.moResultCalcData.Status == E_ProcessCondition.None);
                        }
                        else
                        {
                            this.cmdSelectDeleteCalcData.Enabled = false;
                            this.cmdCalcCondSetDefault.Enabled = false;
                            this.cmdChangeCalcCond.Enabled = false;
                            this.cmdSelectRecalcExecute.Enabled = false;
                        }
                        break;
                    // Any other status, None and CalcError included, disables the per-result
                    // commands.
                    default:
                        this.cmdSelectDeleteCalcData.Enabled = false;
                        this.cmdChangeCalcCond.Enabled = false;
                        this.cmdCalcCondSetDefault.Enabled = false;
                        this.cmdSelectRecalcExecute.Enabled = false;
                        break;
                }
            }
        }
        #endregion

        #region OnChangeSelectFormState
        /// <summary>
        /// 活性・非活性情報を切り替える変更要求
        /// </summary>
        /// <param name="sender">変更必要イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void OnChangeSelectFormState(object sender, EventArgs e)
        {
            // 計算データがnull以外であるならば実行
            if (this.moResultCalcData != null)
            {
                // Reached from the static menu-tool event and after each selection; with no stored
                // selection the menu states are left alone.
                ChangeStateEnable();
            }
        }
        #endregion

        #region ClickParamDataイベント

        /// <summary>
        /// パラメータ結果データがクリックされた時に呼び出すイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">クリックしたパラメータのマウスイベント情報</param>
        private void lsvParamArea_ClickParamDataEvent(object sender, ParamAreaListViewMouseDownEventArgs e)
        {
            // 選択パラメータ取得
            this.moResultParamData = e.ResultParamDataEventArgs.ResultParamData;
        
            // 右クリックならば
            if (e.MouseEventArgs.Button == MouseButtons.Right)
            {
                // The selected parameter was stored above for any button, so a later parameter
                // command acts on it. A right click first ends any dimension line operation.
                this.moFrameContAna.ActiveController.ClearDimesionLineOperation();
                this.cmdDimensionLineChangeDisplay.Visible = true;
                this.cmdDimensionLineSelect.Visible = true;

                // 【コンテキストメニューの表示 寸法線表示】のチェック状態を設定
                this.MenuDisplayLayoutChangeEnabledChecked(cmdDimensionLineChangeDisplay, this.moResultParamData.MakeGetDimensionLineDisplayInfo());
                // 表示変更ではない場合、または選ばれた解析結果が手動の場合、または照合モードの場合は、寸法線表示を非活性状態にする
                if (ContAnaMenuTool.IsElementDisplayChangeState == false 
                    || this.moFrameContAna.ContAnaManager.IsAvailableManual
                    || this.moResultCalcData.Status == E_ProcessCondition.CalcError
                    || this.moResultCalcData.Status == E_ProcessCondition.None)
                {
                    // Same rule as the element display toggles: outside the display-change state,
                    // during manual input, or for CalcError or None results the toggle is disabled
                    // but keeps its checked mark.
                    cmdDimensionLineChangeDisplay.Enabled = false;
                }

                // 寸法線の設定によって寸法線選択を非活性化する
                MenuDimensionSelectEnabledChecked();

                // The menu opens after both commands are final; MenuDimensionSelectEnabledChecked
                // reads cmdDimensionLineChangeDisplay.Enabled, so it had to run after the disable
                // step.
                this.ccmParameterMenu.ShowContextMenu((Control)sender, new Point(e.MouseEventArgs.X, e.MouseEventArgs.Y));
            }
            else if (e.MouseEventArgs.Button == MouseButtons.Left)
            {
                // パラメータデータ描画処理
                this.moFrameContAna.OnClickParamData(this.moResultCalcData, e.ResultParamDataEventArgs.ResultParamData);
            }
        }
        #endregion

        #region GroupDisplay
        /// <summary>
        /// グループ表示の有効無効を設定する
        /// </summary>
        /// <param name="eDisplayMode">画面座標モード</param>
        public void GroupDisplay(E_ContAnaCoordinateMode eDisplayMode)
        {
            // 座標モードが「矩形座標」「極座標」の場合
            if ((eDisplayMode == E_ContAnaCoordinateMode.RectCoord
                || eDisplayMode == E_ContAnaCoordinateMode.PolarCoord))
            {
                // 活性化（表示）
                this.cmdGroupDisplay.Visible = true;
                // Group commands exist only in rectangular and polar modes.
                this.cmdGroupEdit.Visible = true;

                // 現在グループ表示のフラグを取得
                bool flag = this.moFrameContAna.ContAnaManager.ResultGroupManager.IsGroupDisplay;
                // The manager's flag drives both the check mark and, outside manual input, group
                // editing. Example: group display off disables group edit.
                this.cmdGroupDisplay.Checked = flag;
                // 手動の場合はグループ編集無効
                if (moFrameContAna.ContAnaManager.IsAvailableManual)
                {
                    cmdGroupEdit.Enabled = false;
                }
                else
                {
                    // グループ編集の活性非活性をセットする
                    this.cmdGroupEdit.Enabled = flag;
                }
            }
            else
            {
                // 非活性化（非表示）
                this.cmdGroupDisplay.Visible = false;
                // Other modes hide both group commands without changing their other states.
                this.cmdGroupEdit.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// グループ処理解除アイコン変更
        /// </summary>
        private void SetGroupDisplayIcon()
        {
            // Reads cmdGroupDisplay.Checked as set by GroupDisplay, so OnChangeDisplayMode calls
            // this after it; in other modes the icon is left unchanged.
            if (this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.RectCoord
                || this.moFrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord)
            {
                if (this.cmdGroupDisplay.Checked)
                {
                    // The checked state takes the selected icon.
                    this.cmdGroupDisplay.Icon = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.GroupDisp_Selected;
                }
                else
                {
                    this.cmdGroupDisplay.Icon = global::Brasanor.Selrazo.Tims.ContAna.Properties.Resources.GroupDisp;
                }
            }
        }

        /// <summary>
        /// 要素データから検索し、ノードを選択する
        /// </summary>
        /// <param name="oResultCalcData">要素データ</param>
        internal void SelectNodeFromResultElement(IResultCalcData oResultCalcData)
        {
            // 指定された要素データがあるツリーのノードを検索して取得
            ResultTreeNode selectedNode = SearchNodeFromContAnaProcess(oResultCalcData, this.trvCalcArea.Nodes);

            // ノードが変更される場合
            if (selectedNode.Equals(this.trvCalcArea.SelectedNode) == false)
            {
                // 選択ノードを更新
                this.trvCalcArea.SelectedNode = selectedNode;
            }
        }

        #region ChangeIconSize

        /// <summary>
        /// カーソルアイコンサイズの設定
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ</param>
        public void ChangeIconSize(int iIconSize)
        {
            // Both trees take the same icon size.
            this.trvCalcArea.ChangeIconSize(iIconSize);
            this.trvCalcLabel.ChangeIconSize(iIconSize);
        }

        #endregion

        #region SplitterDistance

        /// <summary>
        /// スプリッターの位置情報を取得する
        /// </summary>
        /// <returns>スプリッター情報</returns>
        public List<int> SplitterDistanceList()
        {
            // Layout of the list: index 0 the main splitter, 1 the parameter splitter, then one
            // width per column in column order. Example: with 7 columns the list holds 9 values.
            List<int> oList = new List<int>();

            // 位置調整可能なスプリッターの位置を全てレジストリに保存する
            oList.Add(this.spcContAnaResult.SplitterDistance);
            oList.Add(this.spcParamOutput.SplitterDistance);

            foreach (ColumnHeader oHeader in lsvParamArea.Columns)
            {
                // Widths follow the Columns collection order, which Setting relies on.
                oList.Add(oHeader.Width);
            }

            return oList;
        }

        /// <summary>
        /// 退避しているスプリッター位置情報を設定する
        /// </summary>
        /// <param name="oList">スプリッター位置情報</param>
        public void CopySplitterDistance(List<int> oList)
        {
            // スプリッター位置情報の退避
            this.moSplitterDistanceList = oList;
        }

        /// <summary>
        /// スプリッターを設定する
        /// </summary>
        public override void Setting()
        {
            // 退避したスプリッター情報が設定されているか確認
            if (this.moSplitterDistanceList.Count == this.lsvParamArea.Columns.Count + 2)
            {
                // CopySplitterDistance must have supplied a list before this runs. It is restored
                // only when its count equals the column count plus 2, so a list saved with another
                // column count is ignored entirely; example: 7 columns need exactly 9 values.
                int iIndex = 0;
                // iIndex walks the list in the same order SplitterDistanceList wrote it.
                spcContAnaResult.SplitterDistance = this.moSplitterDistanceList[iIndex++];
                spcParamOutput.SplitterDistance = this.moSplitterDistanceList[iIndex++];

                foreach (ColumnHeader oHeader in this.lsvParamArea.Columns)
                {
                    // Column widths come last, one per column.
                    oHeader.Width = this.moSplitterDistanceList[iIndex++];
                }
            }
        }

        #endregion

        #endregion

        #region privateメソッド

        #region メニューアイテム初期化メソッド

        /// <summary>
        /// メニューアイテムの設定
        /// </summary>
        private void SetMenu()
        {
            // Runs from the constructor after InitializeComponent, so the commands exist.
            SetMenuUserData();
        }

        /// <summary>
        /// メニューアイテムのタグに、ユーザーデータをセットする
        /// </summary>
        private void SetMenuUserData()
        {
            // Each click handler casts UserData to a fixed interface, so every object here must
            // implement the one its handler expects; example: cmdChangeCalcCond goes to
            // OnMenuItemCmdFrameResult_Click, which needs IMenuItemCmdFrameResult.
            cmdChangeCalcCond.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ChangeCalcCond.MenuItemChangeCalcCond();
            cmdCalcCondSetDefault.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.CalcCondSetDefault.MenuItemCalcCondSetDefault();
            cmdSelectRecalcExecute.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.SelectRecalcExecute.MenuItemSelectRecalcExecute();
            cmdSelectDeleteCalcData.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.SelectDeleteCalcData.MenuItemSelectDeleteCalcData();
            cmdAllDeleteCalcData.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllDeleteCalcData.MenuItemAllDeleteCalcData();
            // The layout-delete submenu gets a root item rather than an action; it has no Click
            // handler.
            cmuAllLayoutDelete.UserData = new ContAnaMenuItemRoot("Res_LayoutDelete", "", false);
            cmdGroupDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.GroupDisplay.MenuItemGroupDisplay();
            cmdGroupEdit.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit.MenuItemResultGroupEdit();
            cmdAllDimensionLineDelete.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllDimensionLineDelete.MenuItemAllDimensionLineDelete();
            cmdAllElementLabelDelete.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllElementLabelDelete.MenuItemAllElementLabelDelete();
            cmdAllLeaderDelete.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllLeaderDelete.MenuItemAllLeaderDelete();
            cmdAllGeometricElementPointDelete.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllGeometricElementPointDelete.MenuItemAllGeometricElementPointDelete();
            cmdAllGeometricFigureDelete.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllGeometricFigureDelete.MenuItemAllGeometricFigureDelete();
            cmdAllCalcPointDelete.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllCalcPointDelete.MenuItemAllCalcPointDelete();
            cmdMultiDimensionLineChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.MultiDimensionLineChangeDisplay.MenuItemMultiDimensionLineChangeDisplay();
            cmdElementLabelChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ElementLabelChangeDisplay.MenuItemElementLabelChangeDisplay();
            cmdLeaderChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.LeaderChangeDisplay.MenuItemLeaderChangeDisplay();
            cmdGeometricElementPointChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.GeometricElementPointChangeDisplay.MenuItemGeometricElementPointChangeDisplay();
            cmdGeometricFigureChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.GeometricFigureChangeDisplay.MenuItemGeometricFigureChangeDisplay();
            cmdCalcPointChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.CalcPointChangeDisplay.MenuItemCalcPointChangeDisplay();
            cmdRecalcManualInput.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.RecalcManualInput.MenuItemRecalcManualInput();
            cmdRevivalManualInputDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.RevivalManualInputDisplay.MenuItemRevivalManualInputDisplay();
            cmdDimensionLineChangeDisplay.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineChangeDisplay.MenuItemDimensionLineChangeDisplay();
            // The two parameter-menu commands go through OnMenuItemCmdFrameParameterResult_Click,
            // which also needs the right-clicked parameter.
            cmdDimensionLineSelect.UserData = new global::Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineSelect.MenuItemDimensionLineSelect();
        }

        #endregion

        #endregion
        #region 自動生成メソッド

        #region コントロール

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// spcContAnaResult splits the result tree with its toolbar on the left from spcParamOutput
        /// on the right, which stacks the label tree above the parameter list.
        /// </summary>
        private System.Windows.Forms.SplitContainer spcContAnaResult;
        private ParamAreaListView lsvParamArea;
        /// <summary>
        /// Two context menus: ccmContAnaResult for right clicks in the result tree,
        /// ccmParameterMenu for the parameter list.
        /// </summary>
        private C1.Win.C1Command.C1ContextMenu ccmContAnaResult;
        private C1.Win.C1Command.C1CommandLink clkMenuChangeCalcCond;
        /// <summary>
        /// The holder contains every command; toolbar and menus refer to them through links, so a
        /// command such as cmdChangeCalcCond appears in both the toolbar and the context menu.
        /// </summary>
        private C1.Win.C1Command.C1CommandHolder chdContAnaResult;
        private C1.Win.C1Command.C1Command cmdChangeCalcCond;
        private C1.Win.C1Command.C1Command cmdSelectDeleteCalcData;
        private C1.Win.C1Command.C1CommandLink clkMenuSelectDeleteCalcData;
        private System.Windows.Forms.SplitContainer spcParamOutput;
        private C1.Win.C1Command.C1ToolBar ctbCalcArea;
        private C1.Win.C1Command.C1CommandLink clkChangeCalcCond;
        private C1.Win.C1Command.C1Command cmdAllDeleteCalcData;
        private C1.Win.C1Command.C1CommandLink clkSelectDeleteCalcData;
        private C1.Win.C1Command.C1CommandLink clkAllDeleteCalcData;
        private System.Windows.Forms.Panel pnlBase;
        private CalcResTreeView trvCalcArea;
        private CalcResTreeView trvCalcLabel;
        private C1.Win.C1Command.C1Command cmdAllDimensionLineDelete;
        private C1.Win.C1Command.C1CommandMenu cmuAllLayoutDelete;
        private C1.Win.C1Command.C1CommandLink clkAllDimensionLineDelete;
        private C1.Win.C1Command.C1CommandLink clkAllElementLabelDelete;
        private C1.Win.C1Command.C1CommandLink clkAllLeaderDelete;
        private C1.Win.C1Command.C1CommandLink clkAllGeometricElementPointDelete;
        private C1.Win.C1Command.C1CommandLink clkAllGeometricFigureDelete;
        private C1.Win.C1Command.C1CommandLink clkAllLayoutDelete;
        private C1.Win.C1Command.C1CommandLink clkAllCalcPointDelete;
        private C1.Win.C1Command.C1Command cmdAllElementLabelDelete;
        private C1.Win.C1Command.C1Command cmdAllLeaderDelete;
        private C1.Win.C1Command.C1Command cmdAllGeometricElementPointDelete;
        private C1.Win.C1Command.C1Command cmdAllGeometricFigureDelete;
        private C1.Win.C1Command.C1Command cmdAllCalcPointDelete;
        private C1.Win.C1Command.C1CommandLink clkMultiDimensionLineChangeDisplay;
        private C1.Win.C1Command.C1CommandLink clkElementLabelChangeDisplay;
        private C1.Win.C1Command.C1CommandLink clkLeaderChangeDisplay;
        private C1.Win.C1Command.C1CommandLink clkGeometricElementPointChangeDisplay;
        private C1.Win.C1Command.C1CommandLink clkGeometricFigureChangeDisplay;
        private C1.Win.C1Command.C1CommandLink clkCalcPointChangeDisplay;
        private C1.Win.C1Command.C1Command cmdMultiDimensionLineChangeDisplay;
        private C1.Win.C1Command.C1Command cmdElementLabelChangeDisplay;
        private C1.Win.C1Command.C1Command cmdLeaderChangeDisplay;
        private C1.Win.C1Command.C1Command cmdGeometricElementPointChangeDisplay;
        private C1.Win.C1Command.C1Command cmdGeometricFigureChangeDisplay;
        private C1.Win.C1Command.C1Command cmdCalcPointChangeDisplay;
        private C1.Win.C1Command.C1ContextMenu ccmParameterMenu;
        private C1.Win.C1Command.C1CommandLink clkDimensionLineChangeDisplay;
        private C1.Win.C1Command.C1Command cmdDimensionLineChangeDisplay;
        private C1.Win.C1Command.C1Command cmdCalcCondSetDefault;
        private C1.Win.C1Command.C1CommandLink clkCalcCondSetDefault;
        private C1.Win.C1Command.C1Command cmdGroupEdit;
        private C1.Win.C1Command.C1CommandLink clkGroupEdit;
        private C1.Win.C1Command.C1CommandLink clkGroupDisplay;
        private C1.Win.C1Command.C1Command cmdGroupDisplay;
        private C1.Win.C1Command.C1Command cmdSelectRecalcExecute;
        private C1.Win.C1Command.C1CommandLink clkSelectRecalcExecute;
        private C1.Win.C1Command.C1CommandLink clkMenuSelectRecalcExecute;
        private C1.Win.C1Command.C1CommandLink clkRecalcManualInput;
        private C1.Win.C1Command.C1Command cmdRecalcManualInput;
        private C1.Win.C1Command.C1Command cmdRevivalManualInputDisplay;
        private C1.Win.C1Command.C1CommandLink clkRevivalManualUnputDisplay;
        private C1.Win.C1Command.C1CommandLink clkDimensionLineSelect;
        private C1.Win.C1Command.C1Command cmdDimensionLineSelect;

        #endregion

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を 
        /// 指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the rest in both cases.
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlContAnaResult));
            this.spcContAnaResult = new System.Windows.Forms.SplitContainer();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.trvCalcArea = new Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CalcResTreeView();
            this.ctbCalcArea = new C1.Win.C1Command.C1ToolBar();
            this.chdContAnaResult = new C1.Win.C1Command.C1CommandHolder();
            this.cmdChangeCalcCond = new C1.Win.C1Command.C1Command();
            this.cmdSelectDeleteCalcData = new C1.Win.C1Command.C1Command();
            this.ccmContAnaResult = new C1.Win.C1Command.C1ContextMenu();
            this.clkMenuChangeCalcCond = new C1.Win.C1Command.C1CommandLink();
            this.clkCalcCondSetDefault = new C1.Win.C1Command.C1CommandLink();
            this.cmdCalcCondSetDefault = new C1.Win.C1Command.C1Command();
            this.clkMenuSelectRecalcExecute = new C1.Win.C1Command.C1CommandLink();
            this.cmdSelectRecalcExecute = new C1.Win.C1Command.C1Command();
            this.clkMenuSelectDeleteCalcData = new C1.Win.C1Command.C1CommandLink();
            this.clkMultiDimensionLineChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdMultiDimensionLineChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkElementLabelChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdElementLabelChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkLeaderChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdLeaderChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkGeometricElementPointChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdGeometricElementPointChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkGeometricFigureChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdGeometricFigureChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkCalcPointChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdCalcPointChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkRecalcManualInput = new C1.Win.C1Command.C1CommandLink();
            this.cmdRecalcManualInput = new C1.Win.C1Command.C1Command();
            this.clkRevivalManualUnputDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdRevivalManualInputDisplay = new C1.Win.C1Command.C1Command();
            this.cmdAllDeleteCalcData = new C1.Win.C1Command.C1Command();
            this.cmuAllLayoutDelete = new C1.Win.C1Command.C1CommandMenu();
            this.clkAllDimensionLineDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdAllDimensionLineDelete = new C1.Win.C1Command.C1Command();
            this.clkAllElementLabelDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdAllElementLabelDelete = new C1.Win.C1Command.C1Command();
            this.clkAllLeaderDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdAllLeaderDelete = new C1.Win.C1Command.C1Command();
            this.clkAllGeometricElementPointDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdAllGeometricElementPointDelete = new C1.Win.C1Command.C1Command();
            this.clkAllGeometricFigureDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdAllGeometricFigureDelete = new C1.Win.C1Command.C1Command();
            this.clkAllCalcPointDelete = new C1.Win.C1Command.C1CommandLink();
            this.cmdAllCalcPointDelete = new C1.Win.C1Command.C1Command();
            this.ccmParameterMenu = new C1.Win.C1Command.C1ContextMenu();
            this.clkDimensionLineChangeDisplay = new C1.Win.C1Command.C1CommandLink();
            this.cmdDimensionLineChangeDisplay = new C1.Win.C1Command.C1Command();
            this.clkDimensionLineSelect = new C1.Win.C1Command.C1CommandLink();
            this.cmdDimensionLineSelect = new C1.Win.C1Command.C1Command();
            this.cmdGroupDisplay = new C1.Win.C1Command.C1Command();
            this.cmdGroupEdit = new C1.Win.C1Command.C1Command();
            this.clkChangeCalcCond = new C1.Win.C1Command.C1CommandLink();
            this.clkSelectRecalcExecute = new C1.Win.C1Command.C1CommandLink();
            this.clkSelectDeleteCalcData = new C1.Win.C1Command.C1CommandLink();
            this.clkAllDeleteCalcData = new C1.Win.C1Command.C1CommandLink();
            this.clkAllLayoutDelete = new C1.Win.C1Command.C1CommandLink();
            this.clkGroupDisplay = new C1.Win.C1Command.C1CommandLink();
            this.clkGroupEdit = new C1.Win.C1Command.C1CommandLink();
            this.spcParamOutput = new System.Windows.Forms.SplitContainer();
            this.trvCalcLabel = new Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.CalcResTreeView();
            this.lsvParamArea = new Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.ParamAreaListView();
            ((System.ComponentModel.ISupportInitialize)(this.spcContAnaResult)).BeginInit();
            this.spcContAnaResult.Panel1.SuspendLayout();
            this.spcContAnaResult.Panel2.SuspendLayout();
            this.spcContAnaResult.SuspendLayout();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdContAnaResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcParamOutput)).BeginInit();
            this.spcParamOutput.Panel1.SuspendLayout();
            this.spcParamOutput.Panel2.SuspendLayout();
            this.spcParamOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcContAnaResult
            // 
            this.spcContAnaResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcContAnaResult.Location = new System.Drawing.Point(0, 0);
            this.spcContAnaResult.Name = "spcContAnaResult";
            // 
            // spcContAnaResult.Panel1
            // 
            this.spcContAnaResult.Panel1.Controls.Add(this.pnlBase);
            this.spcContAnaResult.Panel1.Controls.Add(this.ctbCalcArea);
            this.spcContAnaResult.Panel1MinSize = 100;
            // 
            // spcContAnaResult.Panel2
            // 
            this.spcContAnaResult.Panel2.Controls.Add(this.spcParamOutput);
            this.spcContAnaResult.Panel2MinSize = 100;
            this.spcContAnaResult.Size = new System.Drawing.Size(696, 206);
            this.spcContAnaResult.SplitterDistance = 210;
            this.spcContAnaResult.SplitterWidth = 1;
            this.spcContAnaResult.TabIndex = 0;
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.trvCalcArea);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBase.Location = new System.Drawing.Point(0, 24);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(210, 182);
            this.pnlBase.TabIndex = 2;
            // 
            // trvCalcArea
            // 
            this.trvCalcArea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trvCalcArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvCalcArea.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.trvCalcArea.FullRowSelect = true;
            this.trvCalcArea.HideSelection = false;
            this.trvCalcArea.HotTracking = true;
            this.trvCalcArea.Indent = 16;
            this.trvCalcArea.Location = new System.Drawing.Point(0, 0);
            this.trvCalcArea.Name = "trvCalcArea";
            this.trvCalcArea.ShowNodeToolTips = true;
            this.trvCalcArea.Size = new System.Drawing.Size(210, 182);
            this.trvCalcArea.TabIndex = 0;
            this.trvCalcArea.ClickCalcDataEvent += new System.EventHandler<Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.ClickCalcDataEventArgs>(this.trvCalcArea_ClickCalcDataEvent);
            this.trvCalcArea.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.trvCalcArea_NodeMouseHover);
            this.trvCalcArea.MouseLeave += new System.EventHandler(this.trvCalcArea_MouseLeave);
            // 
            // ctbCalcArea
            // 
            this.ctbCalcArea.AccessibleName = "Tool Bar";
            this.ctbCalcArea.AutoSize = false;
            this.ctbCalcArea.CommandHolder = this.chdContAnaResult;
            this.ctbCalcArea.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkChangeCalcCond,
            this.clkSelectRecalcExecute,
            this.clkSelectDeleteCalcData,
            this.clkAllDeleteCalcData,
            this.clkAllLayoutDelete,
            this.clkGroupDisplay,
            this.clkGroupEdit});
            this.ctbCalcArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctbCalcArea.Location = new System.Drawing.Point(0, 0);
            this.ctbCalcArea.Movable = false;
            this.ctbCalcArea.Name = "ctbCalcArea";
            this.ctbCalcArea.Size = new System.Drawing.Size(210, 24);
            this.ctbCalcArea.Text = "c1ToolBar1";
            // 
            // chdContAnaResult
            // 
            this.chdContAnaResult.Commands.Add(this.cmdChangeCalcCond);
            this.chdContAnaResult.Commands.Add(this.cmdSelectDeleteCalcData);
            this.chdContAnaResult.Commands.Add(this.ccmContAnaResult);
            this.chdContAnaResult.Commands.Add(this.cmdAllDeleteCalcData);
            this.chdContAnaResult.Commands.Add(this.cmuAllLayoutDelete);
            this.chdContAnaResult.Commands.Add(this.cmdAllDimensionLineDelete);
            this.chdContAnaResult.Commands.Add(this.cmdAllElementLabelDelete);
            this.chdContAnaResult.Commands.Add(this.cmdAllLeaderDelete);
            this.chdContAnaResult.Commands.Add(this.cmdAllGeometricElementPointDelete);
            this.chdContAnaResult.Commands.Add(this.cmdAllGeometricFigureDelete);
            this.chdContAnaResult.Commands.Add(this.cmdAllCalcPointDelete);
            this.chdContAnaResult.Commands.Add(this.cmdMultiDimensionLineChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdElementLabelChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdLeaderChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdGeometricElementPointChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdGeometricFigureChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdCalcPointChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.ccmParameterMenu);
            this.chdContAnaResult.Commands.Add(this.cmdDimensionLineChangeDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdCalcCondSetDefault);
            this.chdContAnaResult.Commands.Add(this.cmdGroupDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdGroupEdit);
            this.chdContAnaResult.Commands.Add(this.cmdSelectRecalcExecute);
            this.chdContAnaResult.Commands.Add(this.cmdRecalcManualInput);
            this.chdContAnaResult.Commands.Add(this.cmdRevivalManualInputDisplay);
            this.chdContAnaResult.Commands.Add(this.cmdDimensionLineSelect);
            this.chdContAnaResult.Owner = this;
            // 
            // cmdChangeCalcCond
            // 
            this.cmdChangeCalcCond.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdChangeCalcCond.Icon")));
            this.cmdChangeCalcCond.Name = "cmdChangeCalcCond";
            this.cmdChangeCalcCond.ShortcutText = "";
            this.cmdChangeCalcCond.Text = "計算条件変更";
            this.cmdChangeCalcCond.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // cmdSelectDeleteCalcData
            // 
            this.cmdSelectDeleteCalcData.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdSelectDeleteCalcData.Icon")));
            this.cmdSelectDeleteCalcData.Name = "cmdSelectDeleteCalcData";
            this.cmdSelectDeleteCalcData.ShortcutText = "";
            this.cmdSelectDeleteCalcData.Text = "選択計算結果削除";
            this.cmdSelectDeleteCalcData.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameResult_Click);
            // 
            // ccmContAnaResult
            // 
            this.ccmContAnaResult.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkMenuChangeCalcCond,
            this.clkCalcCondSetDefault,
            this.clkMenuSelectRecalcExecute,
            this.clkMenuSelectDeleteCalcData,
            this.clkMultiDimensionLineChangeDisplay,
            this.clkElementLabelChangeDisplay,
            this.clkLeaderChangeDisplay,
            this.clkGeometricElementPointChangeDisplay,
            this.clkGeometricFigureChangeDisplay,
            this.clkCalcPointChangeDisplay,
            this.clkRecalcManualInput,
            this.clkRevivalManualUnputDisplay});
            this.ccmContAnaResult.Name = "ccmContAnaResult";
            this.ccmContAnaResult.ShortcutText = "";
            // 
            // clkMenuChangeCalcCond
            // 
            this.clkMenuChangeCalcCond.Command = this.cmdChangeCalcCond;
            // 
            // clkCalcCondSetDefault
            // 
            this.clkCalcCondSetDefault.Command = this.cmdCalcCondSetDefault;
            this.clkCalcCondSetDefault.SortOrder = 1;
            // 
            // cmdCalcCondSetDefault
            // 
            this.cmdCalcCondSetDefault.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCalcCondSetDefault.Icon")));
            this.cmdCalcCondSetDefault.Name = "cmdCalcCondSetDefault";
            this.cmdCalcCondSetDefault.ShortcutText = "";
            this.cmdCalcCondSetDefault.Text = "計算条件を既定値に設定";
            this.cmdCalcCondSetDefault.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkMenuSelectRecalcExecute
            // 
            this.clkMenuSelectRecalcExecute.Command = this.cmdSelectRecalcExecute;
            this.clkMenuSelectRecalcExecute.Delimiter = true;
            this.clkMenuSelectRecalcExecute.SortOrder = 2;
            // 
            // cmdSelectRecalcExecute
            // 
            this.cmdSelectRecalcExecute.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdSelectRecalcExecute.Icon")));
            this.cmdSelectRecalcExecute.Name = "cmdSelectRecalcExecute";
            this.cmdSelectRecalcExecute.ShortcutText = "";
            this.cmdSelectRecalcExecute.Text = "再計算";
            this.cmdSelectRecalcExecute.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrameResult_Click);
            // 
            // clkMenuSelectDeleteCalcData
            // 
            this.clkMenuSelectDeleteCalcData.Command = this.cmdSelectDeleteCalcData;
            this.clkMenuSelectDeleteCalcData.Delimiter = true;
            this.clkMenuSelectDeleteCalcData.SortOrder = 3;
            // 
            // clkMultiDimensionLineChangeDisplay
            // 
            this.clkMultiDimensionLineChangeDisplay.Command = this.cmdMultiDimensionLineChangeDisplay;
            this.clkMultiDimensionLineChangeDisplay.Delimiter = true;
            this.clkMultiDimensionLineChangeDisplay.SortOrder = 4;
            // 
            // cmdMultiDimensionLineChangeDisplay
            // 
            this.cmdMultiDimensionLineChangeDisplay.Name = "cmdMultiDimensionLineChangeDisplay";
            this.cmdMultiDimensionLineChangeDisplay.ShortcutText = "";
            this.cmdMultiDimensionLineChangeDisplay.Text = "寸法線表示";
            this.cmdMultiDimensionLineChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkElementLabelChangeDisplay
            // 
            this.clkElementLabelChangeDisplay.Command = this.cmdElementLabelChangeDisplay;
            this.clkElementLabelChangeDisplay.SortOrder = 5;
            // 
            // cmdElementLabelChangeDisplay
            // 
            this.cmdElementLabelChangeDisplay.Name = "cmdElementLabelChangeDisplay";
            this.cmdElementLabelChangeDisplay.ShortcutText = "";
            this.cmdElementLabelChangeDisplay.Text = "要素ラベル表示";
            this.cmdElementLabelChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkLeaderChangeDisplay
            // 
            this.clkLeaderChangeDisplay.Command = this.cmdLeaderChangeDisplay;
            this.clkLeaderChangeDisplay.SortOrder = 6;
            // 
            // cmdLeaderChangeDisplay
            // 
            this.cmdLeaderChangeDisplay.Name = "cmdLeaderChangeDisplay";
            this.cmdLeaderChangeDisplay.ShortcutText = "";
            this.cmdLeaderChangeDisplay.Text = "引き出し線表示";
            this.cmdLeaderChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkGeometricElementPointChangeDisplay
            // 
            this.clkGeometricElementPointChangeDisplay.Command = this.cmdGeometricElementPointChangeDisplay;
            this.clkGeometricElementPointChangeDisplay.SortOrder = 7;
            // 
            // cmdGeometricElementPointChangeDisplay
            // 
            this.cmdGeometricElementPointChangeDisplay.Name = "cmdGeometricElementPointChangeDisplay";
            this.cmdGeometricElementPointChangeDisplay.ShortcutText = "";
            this.cmdGeometricElementPointChangeDisplay.Text = "幾何要素点表示";
            this.cmdGeometricElementPointChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkGeometricFigureChangeDisplay
            // 
            this.clkGeometricFigureChangeDisplay.Command = this.cmdGeometricFigureChangeDisplay;
            this.clkGeometricFigureChangeDisplay.SortOrder = 8;
            // 
            // cmdGeometricFigureChangeDisplay
            // 
            this.cmdGeometricFigureChangeDisplay.Name = "cmdGeometricFigureChangeDisplay";
            this.cmdGeometricFigureChangeDisplay.ShortcutText = "";
            this.cmdGeometricFigureChangeDisplay.Text = "幾何図形表示";
            this.cmdGeometricFigureChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkCalcPointChangeDisplay
            // 
            this.clkCalcPointChangeDisplay.Command = this.cmdCalcPointChangeDisplay;
            this.clkCalcPointChangeDisplay.SortOrder = 9;
            // 
            // cmdCalcPointChangeDisplay
            // 
            this.cmdCalcPointChangeDisplay.Name = "cmdCalcPointChangeDisplay";
            this.cmdCalcPointChangeDisplay.ShortcutText = "";
            this.cmdCalcPointChangeDisplay.Text = "計算点表示";
            this.cmdCalcPointChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkRecalcManualInput
            // 
            this.clkRecalcManualInput.Command = this.cmdRecalcManualInput;
            this.clkRecalcManualInput.SortOrder = 10;
            // 
            // cmdRecalcManualInput
            // 
            this.cmdRecalcManualInput.Name = "cmdRecalcManualInput";
            this.cmdRecalcManualInput.ShortcutText = "";
            this.cmdRecalcManualInput.Text = "再計算時マニュアル点入力";
            this.cmdRecalcManualInput.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // clkRevivalManualUnputDisplay
            // 
            this.clkRevivalManualUnputDisplay.Command = this.cmdRevivalManualInputDisplay;
            this.clkRevivalManualUnputDisplay.SortOrder = 11;
            // 
            // cmdRevivalManualInputDisplay
            // 
            this.cmdRevivalManualInputDisplay.Name = "cmdRevivalManualInputDisplay";
            this.cmdRevivalManualInputDisplay.ShortcutText = "";
            this.cmdRevivalManualInputDisplay.Text = "マニュアル入力画面設定を再現";
            this.cmdRevivalManualInputDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameResult_Click);
            // 
            // cmdAllDeleteCalcData
            // 
            this.cmdAllDeleteCalcData.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllDeleteCalcData.Icon")));
            this.cmdAllDeleteCalcData.Name = "cmdAllDeleteCalcData";
            this.cmdAllDeleteCalcData.ShortcutText = "";
            this.cmdAllDeleteCalcData.Text = "全計算結果削除";
            this.cmdAllDeleteCalcData.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmuAllLayoutDelete
            // 
            this.cmuAllLayoutDelete.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkAllDimensionLineDelete,
            this.clkAllElementLabelDelete,
            this.clkAllLeaderDelete,
            this.clkAllGeometricElementPointDelete,
            this.clkAllGeometricFigureDelete,
            this.clkAllCalcPointDelete});
            this.cmuAllLayoutDelete.HideNonRecentLinks = false;
            this.cmuAllLayoutDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmuAllLayoutDelete.Icon")));
            this.cmuAllLayoutDelete.Name = "cmuAllLayoutDelete";
            this.cmuAllLayoutDelete.ShortcutText = "";
            this.cmuAllLayoutDelete.ShowToolTips = true;
            this.cmuAllLayoutDelete.Text = "新規コマンド";
            // 
            // clkAllDimensionLineDelete
            // 
            this.clkAllDimensionLineDelete.Command = this.cmdAllDimensionLineDelete;
            // 
            // cmdAllDimensionLineDelete
            // 
            this.cmdAllDimensionLineDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllDimensionLineDelete.Icon")));
            this.cmdAllDimensionLineDelete.Name = "cmdAllDimensionLineDelete";
            this.cmdAllDimensionLineDelete.ShortcutText = "";
            this.cmdAllDimensionLineDelete.Text = "全寸法線削除";
            this.cmdAllDimensionLineDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkAllElementLabelDelete
            // 
            this.clkAllElementLabelDelete.Command = this.cmdAllElementLabelDelete;
            this.clkAllElementLabelDelete.SortOrder = 1;
            // 
            // cmdAllElementLabelDelete
            // 
            this.cmdAllElementLabelDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllElementLabelDelete.Icon")));
            this.cmdAllElementLabelDelete.Name = "cmdAllElementLabelDelete";
            this.cmdAllElementLabelDelete.ShortcutText = "";
            this.cmdAllElementLabelDelete.Text = "全要素ラベル削除";
            this.cmdAllElementLabelDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkAllLeaderDelete
            // 
            this.clkAllLeaderDelete.Command = this.cmdAllLeaderDelete;
            this.clkAllLeaderDelete.SortOrder = 2;
            // 
            // cmdAllLeaderDelete
            // 
            this.cmdAllLeaderDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllLeaderDelete.Icon")));
            this.cmdAllLeaderDelete.Name = "cmdAllLeaderDelete";
            this.cmdAllLeaderDelete.ShortcutText = "";
            this.cmdAllLeaderDelete.Text = "全引き出し線削除";
            this.cmdAllLeaderDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkAllGeometricElementPointDelete
            // 
            this.clkAllGeometricElementPointDelete.Command = this.cmdAllGeometricElementPointDelete;
            this.clkAllGeometricElementPointDelete.SortOrder = 3;
            // 
            // cmdAllGeometricElementPointDelete
            // 
            this.cmdAllGeometricElementPointDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllGeometricElementPointDelete.Icon")));
            this.cmdAllGeometricElementPointDelete.Name = "cmdAllGeometricElementPointDelete";
            this.cmdAllGeometricElementPointDelete.ShortcutText = "";
            this.cmdAllGeometricElementPointDelete.Text = "全幾何要素点削除";
            this.cmdAllGeometricElementPointDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkAllGeometricFigureDelete
            // 
            this.clkAllGeometricFigureDelete.Command = this.cmdAllGeometricFigureDelete;
            this.clkAllGeometricFigureDelete.SortOrder = 4;
            // 
            // cmdAllGeometricFigureDelete
            // 
            this.cmdAllGeometricFigureDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllGeometricFigureDelete.Icon")));
            this.cmdAllGeometricFigureDelete.Name = "cmdAllGeometricFigureDelete";
            this.cmdAllGeometricFigureDelete.ShortcutText = "";
            this.cmdAllGeometricFigureDelete.Text = "全幾何図形削除";
            this.cmdAllGeometricFigureDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkAllCalcPointDelete
            // 
            this.clkAllCalcPointDelete.Command = this.cmdAllCalcPointDelete;
            this.clkAllCalcPointDelete.SortOrder = 5;
            // 
            // cmdAllCalcPointDelete
            // 
            this.cmdAllCalcPointDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAllCalcPointDelete.Icon")));
            this.cmdAllCalcPointDelete.Name = "cmdAllCalcPointDelete";
            this.cmdAllCalcPointDelete.ShortcutText = "";
            this.cmdAllCalcPointDelete.Text = "全計算点削除";
            this.cmdAllCalcPointDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // ccmParameterMenu
            // 
            this.ccmParameterMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.clkDimensionLineChangeDisplay,
            this.clkDimensionLineSelect});
            this.ccmParameterMenu.Name = "ccmParameterMenu";
            this.ccmParameterMenu.ShortcutText = "";
            // 
            // clkDimensionLineChangeDisplay
            // 
            this.clkDimensionLineChangeDisplay.Command = this.cmdDimensionLineChangeDisplay;
            // 
            // cmdDimensionLineChangeDisplay
            // 
            this.cmdDimensionLineChangeDisplay.Name = "cmdDimensionLineChangeDisplay";
            this.cmdDimensionLineChangeDisplay.ShortcutText = "";
            this.cmdDimensionLineChangeDisplay.Text = "寸法線表示";
            this.cmdDimensionLineChangeDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameParameterResult_Click);
            // 
            // clkDimensionLineSelect
            // 
            this.clkDimensionLineSelect.Command = this.cmdDimensionLineSelect;
            this.clkDimensionLineSelect.SortOrder = 1;
            // 
            // cmdDimensionLineSelect
            // 
            this.cmdDimensionLineSelect.Name = "cmdDimensionLineSelect";
            this.cmdDimensionLineSelect.ShortcutText = "";
            this.cmdDimensionLineSelect.Text = "寸法線選択";
            this.cmdDimensionLineSelect.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrameParameterResult_Click);
            // 
            // cmdGroupDisplay
            // 
            this.cmdGroupDisplay.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdGroupDisplay.Icon")));
            this.cmdGroupDisplay.Name = "cmdGroupDisplay";
            this.cmdGroupDisplay.ShortcutText = "";
            this.cmdGroupDisplay.Text = "グループ表示";
            this.cmdGroupDisplay.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemFrame_Click);
            // 
            // cmdGroupEdit
            // 
            this.cmdGroupEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdGroupEdit.Icon")));
            this.cmdGroupEdit.Name = "cmdGroupEdit";
            this.cmdGroupEdit.ShortcutText = "";
            this.cmdGroupEdit.Text = "グループ編集";
            this.cmdGroupEdit.Click += new C1.Win.C1Command.ClickEventHandler(this.OnMenuItemCmdFrame_Click);
            // 
            // clkChangeCalcCond
            // 
            this.clkChangeCalcCond.Command = this.cmdChangeCalcCond;
            // 
            // clkSelectRecalcExecute
            // 
            this.clkSelectRecalcExecute.Command = this.cmdSelectRecalcExecute;
            this.clkSelectRecalcExecute.SortOrder = 1;
            // 
            // clkSelectDeleteCalcData
            // 
            this.clkSelectDeleteCalcData.Command = this.cmdSelectDeleteCalcData;
            this.clkSelectDeleteCalcData.SortOrder = 2;
            // 
            // clkAllDeleteCalcData
            // 
            this.clkAllDeleteCalcData.Command = this.cmdAllDeleteCalcData;
            this.clkAllDeleteCalcData.SortOrder = 3;
            // 
            // clkAllLayoutDelete
            // 
            this.clkAllLayoutDelete.Command = this.cmuAllLayoutDelete;
            this.clkAllLayoutDelete.SortOrder = 4;
            this.clkAllLayoutDelete.Text = "レイアウトの削除";
            // 
            // clkGroupDisplay
            // 
            this.clkGroupDisplay.Command = this.cmdGroupDisplay;
            this.clkGroupDisplay.SortOrder = 5;
            // 
            // clkGroupEdit
            // 
            this.clkGroupEdit.Command = this.cmdGroupEdit;
            this.clkGroupEdit.SortOrder = 6;
            // 
            // spcParamOutput
            // 
            this.spcParamOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcParamOutput.Location = new System.Drawing.Point(0, 0);
            this.spcParamOutput.Name = "spcParamOutput";
            this.spcParamOutput.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcParamOutput.Panel1
            // 
            this.spcParamOutput.Panel1.Controls.Add(this.trvCalcLabel);
            // 
            // spcParamOutput.Panel2
            // 
            this.spcParamOutput.Panel2.Controls.Add(this.lsvParamArea);
            this.spcParamOutput.Size = new System.Drawing.Size(485, 206);
            this.spcParamOutput.SplitterDistance = 68;
            this.spcParamOutput.SplitterWidth = 1;
            this.spcParamOutput.TabIndex = 2;
            // 
            // trvCalcLabel
            // 
            this.trvCalcLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvCalcLabel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.trvCalcLabel.FullRowSelect = true;
            this.trvCalcLabel.Indent = 16;
            this.trvCalcLabel.Location = new System.Drawing.Point(0, 0);
            this.trvCalcLabel.Name = "trvCalcLabel";
            this.trvCalcLabel.ShowLines = false;
            this.trvCalcLabel.ShowNodeToolTips = true;
            this.trvCalcLabel.ShowPlusMinus = false;
            this.trvCalcLabel.Size = new System.Drawing.Size(485, 68);
            this.trvCalcLabel.TabIndex = 0;
            this.trvCalcLabel.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvCalcLabel_BeforeSelect);
            // 
            // lsvParamArea
            // 
            this.lsvParamArea.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lsvParamArea.Cursor = System.Windows.Forms.Cursors.Arrow; 
            this.lsvParamArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvParamArea.FullRowSelect = true;
            this.lsvParamArea.HideSelection = false;
            this.lsvParamArea.HotTracking = true;
            this.lsvParamArea.HoverSelection = true;
            this.lsvParamArea.Location = new System.Drawing.Point(0, 0);
            this.lsvParamArea.MultiSelect = false;
            this.lsvParamArea.Name = "lsvParamArea";
            this.lsvParamArea.Size = new System.Drawing.Size(485, 137);
            this.lsvParamArea.TabIndex = 1;
            this.lsvParamArea.UseCompatibleStateImageBehavior = false;
            this.lsvParamArea.View = System.Windows.Forms.View.Details;
            this.lsvParamArea.ClickParamDataEvent += new System.EventHandler<Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.ParamAreaListViewMouseDownEventArgs>(this.lsvParamArea_ClickParamDataEvent);
            this.lsvParamArea.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lsvParamArea_ItemMouseHover);
            // 
            // CtlContAnaResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.spcContAnaResult);
            this.Name = "CtlContAnaResult";
            this.Size = new System.Drawing.Size(696, 206);
            this.spcContAnaResult.Panel1.ResumeLayout(false);
            this.spcContAnaResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcContAnaResult)).EndInit();
            this.spcContAnaResult.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdContAnaResult)).EndInit();
            this.spcParamOutput.Panel1.ResumeLayout(false);
            this.spcParamOutput.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcParamOutput)).EndInit();
            this.spcParamOutput.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
