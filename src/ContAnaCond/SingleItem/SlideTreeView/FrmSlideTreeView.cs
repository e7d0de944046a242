/*
 * Builds a settings form with a tree control docked in the left pane of a split container; the
 * tree control is given the right pane as its target panel. Content comes from subclasses through
 * three hooks: MakeCondTreeNode supplies the nodes, SetStartingValue picks the node to select, and
 * ApplyAllData commits the values. Redraw sets the order: nodes are rebuilt, texts are reloaded
 * for the current language, and then the starting selection is applied. On OK, the active panel
 * saves its input first and ApplyAllData runs after it, so a subclass sees the latest edits.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView
{
#pragma warning disable 1591
    /// <summary>基板座標系座標条件設定フォーム(TreeView)</summary>
    /// <remarks>詳細設計書 5.5.1.2.2.1.1 [FrmSlideTreeView]</remarks>
    public partial class FrmSlideTreeView : FormCondSetButtonBase
    {
        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.1 [FrmSlideTreeView]</remarks>
        public FrmSlideTreeView()
        {
            // Only the split container and the empty tree are created here; nodes are added later
            // by MakeTree through DisplayConst.
            InitializeComponent();
        }

        #endregion

        #region 設定画面 表示処理

        /// <summary>定義ファイルの表示処理</summary>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.2.1 [FrmSlideTreeView.DisplayConst]</remarks>
        protected override void DisplayConst()
        {
            // TreeNodeの作成
            MakeTree();
        }

        /// <summary>初期値の表示処理</summary>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.2.2 [FrmSlideTreeView.DisplayValue]</remarks>
        protected override void DisplayValue()
        {
            // A subclass returns null to mean it has no preference. The base hook always returns
            // null, so without an override the top node is selected. When called from Redraw, this
            // replaces the first-node selection already made in MakeTree.
            TreeNode setTree = SetStartingValue();
            if (setTree == null)
            {
                // 最上位の要素を選択
                ctlTreeViewControl.SelectNode = ctlTreeViewControl.TopNode;
            }
            else
            {
                // 初期値設定処理で指定された要素を選択
                ctlTreeViewControl.SelectNode = setTree;
            }
        }

        #endregion

        #region OKボタンクリック イベントハンドラ


        /// <summary>[OK]ボタンクリック時の処理</summary>
        /// <remarks>
        /// 詳細設計書 5.5.1.2.2.1.1.2.3
        /// [FrmSlideTreeView.ApplyData]
        /// </remarks>
        protected override void ApplyData()
        {
            // 現在の画面を退避する
            ctlTreeViewControl.TargetActiveCondTreeViewPanelControl.ApplyData();

            // データ反映処理
            ApplyAllData();
        }

        /// <summary>データ反映処理</summary>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.2.6 [FrmSlideTreeView.ApplyAllData]</remarks>
        protected virtual void ApplyAllData()
        {
            // オーバーライドすることでデータ反映
        }

        #endregion

        #region 各条件格納の処理

        /// <summary>TreeNodeへ条件格納の処理</summary>
        /// <param name="list">CondTreeNodeのTreeNode</param>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.3.5 [FrmSlideTreeView.MakeCondTreeNode]</remarks>
        protected virtual void MakeCondTreeNode(CondTreeNodeList list)
        {
            // オーバーライドすることでTreeNodeへの条件格納処理を行う
        }

        #endregion

        #region 初期値設定処理

        /// <summary>初期値の設定処理</summary>
        /// <returns>TreeNode</returns>
        /// <remarks>
        /// 詳細説計書 5.5.1.2.2.1.1.2.7
        /// [FrmSlideTreeView.SetStartingValue]
        /// </remarks>
        protected virtual TreeNode SetStartingValue()
        {
            // オーバーライドすることで初期値を設定する
            return null;
        }

        #endregion

        #region TreeView制御

        #region パブリックメソッド

        /// <summary>Tree Viewの作成</summary>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.3.1 [FrmSlideTreeView.MakeTree]</remarks>
        private void MakeTree()
        {
            // ツリービューの初期化
            ctlTreeViewControl.ClearTreeNodes();

            // A fresh list is made on each build, so nodes from an earlier build are not passed in
            // again after ClearTreeNodes.
            CondTreeNodeList tNodeList = new CondTreeNodeList();
            // The override appends its nodes to the list; the base version adds nothing.
            MakeCondTreeNode(tNodeList);

            // The list is read after the hook returns, so it holds whatever the override appended.
            List<CondTreeNode> list = tNodeList.List;

            // Tree Viewに追加
            foreach (CondTreeNode tHierarchyAlignmentTreeNode in list)
            {
                // Nodes are passed to the tree control one by one in list order, so the order in
                // which the override appends them is the order in which they are added.
                ctlTreeViewControl.SetTreeNodes(tHierarchyAlignmentTreeNode);
            }

            // データ0件のとき1件だけ作ってあるため0より大きい時を条件にする
            if (list.Count > 0)
            {
                // 0件目のノードにする
                SelectNode(list[0]);
            }
        }

        /// <summary>画面の作成</summary>
        /// <remarks>5.5.1.2.2.1.1.3.2 [FrmSlideTreeView.Redraw]</remarks>
        public void Redraw()
        {
            // 定義ファイルの表示
            DisplayConst();

            // 表示の再設定
            MultiLangTool.CallLoadResource(this);

            // 初期値の表示
            DisplayValue();
        }

        /// <summary> Tree View要素の選択</summary>
        /// <param name="oTreeNode">TreeNode</param>
        /// <remarks>詳細設計書 5.5.1.2.2.1.1.3.4 [FrmSlideTreeView.SelectNode]</remarks>
        public void SelectNode(TreeNode oTreeNode)
        {
            // Selection goes through the tree control's SelectNode property, which is the same
            // path DisplayValue uses.
            ctlTreeViewControl.SelectNode = oTreeNode;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// MainPanelの最小幅
        /// </summary>
        public int MainPanelMinSize
        {
            // This reads and writes the split container's right-pane minimum directly. The
            // designer sets it to 800 for a 1018-pixel-wide container whose left-pane minimum is
            // 100.
            get
            {
                return this.spcMain.Panel2MinSize;
            }
            set
            {
                this.spcMain.Panel2MinSize = value;
            }
        }

        #endregion

        #endregion
    }
}
