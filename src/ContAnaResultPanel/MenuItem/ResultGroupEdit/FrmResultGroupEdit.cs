/*
 * Lets the user regroup a tree of result calculation items. InitData loads a ResultGroupManager's
 * list into trvCalcArea, the toolbar commands reorder nodes, create groups, ungroup nodes or move
 * them into a group, and ApplyData rebuilds the manager's list from the tree. Every toolbar click
 * goes through Button_Click, which validates the label input, runs the ButtonProcess delegate
 * stored in the command's UserData, and then calls EnableSetting to recompute which controls are
 * enabled. Selection is owned by a NodeMultiSelectManager. The mtNoticeNodeMultiSelectManager flag
 * tells the AfterSelect handler whether the tree's next selection change should be reported to
 * that manager as a plain single selection. InitData must run before the commands, Reset or
 * ApplyData, since they read moResultGroupManager, which only InitData sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using C1.Win.C1Command;
using Keys = System.Windows.Forms.Keys;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    /// <summary>
    /// グループ編集ダイアログ
    /// </summary>
    internal partial class FrmResultGroupEdit : FormCondSetButtonBase
    {
        #region member

        /// <summary>
        /// 通知用flag
        /// </summary>
        private bool mtNoticeNodeMultiSelectManager;

        /// <summary>
        /// 複数選択しているかを判断するクラス
        /// </summary>
        private NodeMultiSelectManager moNodeMultiSelectManager = new NodeMultiSelectManager();

        /// <summary>
        /// 結果算出リスト
        /// </summary>
        private ResultGroupManager moResultGroupManager;

        /// <summary>
        /// Size passed to the group selection dialog; it starts at 16 and is replaced by
        /// ChangeIconSize.
        /// </summary>
        private int miIconSize = 16;

        /// <summary>
        /// LabelEdit対象ノード
        /// </summary>
        private ResultTreeNode moLabelEditGroupNode;

        #endregion

        #region initialize

        /// <summary>
        /// constructor
        /// </summary>
        public FrmResultGroupEdit()
        {
            // InitializeComponent wires all five toolbar commands to Button_Click, so the
            // per-command behaviour is chosen only by the delegate set below.
            InitializeComponent();

            // Button_Click casts UserData to ButtonProcess and invokes it, so every command wired
            // to Button_Click needs its delegate here.
            cmdMoveUp.UserData = new ButtonProcess(cmdMoveUp_Click);
            cmdMoveDown.UserData = new ButtonProcess(cmdMoveDown_Click);
            cmdNewGroup.UserData = new ButtonProcess(cmdNewGroup_Click);
            cmdReleaseGroup.UserData = new ButtonProcess(cmdReleaseGroup_Click);
            cmdMoveToGroup.UserData = new ButtonProcess(cmdMoveToGroup_Click);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void InitData(ResultGroupManager oResultGroupManager)
        {
            // A fresh manager means a repeated InitData starts with no selection left over from an
            // earlier tree.
            moNodeMultiSelectManager = new NodeMultiSelectManager();
            mtNoticeNodeMultiSelectManager = false;

            //ボタン文字列設定
            cmdMoveUp.Text = ResManager.GetString("Res_MoveUp");
            cmdMoveDown.Text = ResManager.GetString("Res_MoveDown");
            cmdNewGroup.Text = ResManager.GetString("Res_NewGroup");
            cmdReleaseGroup.Text = ResManager.GetString("Res_ReleaseOfGroup");
            cmdMoveToGroup.Text = ResManager.GetString("Res_MoveToGroup");
            // The same list object is cleared and refilled by ApplyData, so edits reach the
            // caller's manager only when ApplyData runs.
            moResultGroupManager = oResultGroupManager;

            trvCalcArea.InitDataGroupEdit(moResultGroupManager.ResultGroupList);

            // The first node is made the single selection in the manager before it is selected in
            // the tree. With the flag false, AfterSelect keeps the manager's choice, which is this
            // same node.
            if (trvCalcArea.Nodes.Count > 0)
            {
                moNodeMultiSelectManager.NokeyNodeSelected(trvCalcArea.Nodes[0]);
                trvCalcArea.SelectedNode = trvCalcArea.Nodes[0];
            }

            EnableSetting();
        }

        /// <summary>
        /// 有効設定処理
        /// </summary>
        private void EnableSetting()
        {
            // While commands and the label input are updated, drawing is switched to Normal with
            // updates suspended. The finally block always restores OwnerDrawText, even if a state
            // check throws.
            try
            {
                trvCalcArea.DrawMode = TreeViewDrawMode.Normal;
                trvCalcArea.BeginUpdate();
                // An empty tree allows only New Group. The label input is cleared and no group is
                // tracked for label edits.
                if (trvCalcArea.Nodes.Count <= 0)
                {
                    cmdMoveUp.Enabled = false;
                    cmdMoveDown.Enabled = false;
                    cmdNewGroup.Enabled = true;
                    cmdReleaseGroup.Enabled = false;
                    cmdMoveToGroup.Enabled = false;
                    ctlInputStringGroup.Enabled = false;

                    //正常ケースでは発生しないが、ノードが0件の場合にグループラベルE_1212が表示されたままとなる場合があるため、クリアする。
                    ctlInputStringGroup.InitData(new CheckString(string.Empty, 0, 0));
                    moLabelEditGroupNode = null;
                }
                else
                {
                    // MoveUpState, MoveDownState and GroupLabelState read
                    // trvCalcArea.SelectedNode, so whenever nodes exist one of them is expected to
                    // be selected.
                    cmdMoveUp.Enabled = MoveUpState();
                    cmdMoveDown.Enabled = MoveDownState();
                    cmdNewGroup.Enabled = NewGroupState();
                    cmdReleaseGroup.Enabled = ReleaseGroupState();
                    cmdMoveToGroup.Enabled = MoveToGroupState();

                    ctlInputStringGroup.Enabled = GroupLabelState();

                    // When the label cannot be edited, tracking is dropped so LabelEditValidate no
                    // longer rewrites the previous group's text.
                    if (ctlInputStringGroup.Enabled == false)
                    {
                        ctlInputStringGroup.InitData(new CheckString(string.Empty, 0, 0));
                        moLabelEditGroupNode = null;
                    }
                    else
                    {
                        // The previously tracked group's text is refreshed before tracking moves
                        // to the newly selected group. The casts below rely on GroupLabelState,
                        // which allows this branch only for a single selected group node.
                        LabelEditValidate();
                        moLabelEditGroupNode = trvCalcArea.SelectedNode as ResultTreeNode;

                        ResultGroupElement oCondition = moLabelEditGroupNode.ResultCalcData as ResultGroupElement;
                        // The input control is bound to the group's CheckLabel object rather than
                        // to a copy of its text.
                        ctlInputStringGroup.InitData(oCondition.CheckLabel);
                    }
                }
            }
            finally
            {
                trvCalcArea.EndUpdate();
                trvCalcArea.DrawMode = TreeViewDrawMode.OwnerDrawText;
            }
        }

        /// <summary>
        /// 上へ移動の有効設定
        /// </summary>
        /// <returns></returns>
        private bool MoveUpState()
        {
            // Move Up needs a single selection with a previous sibling at the same level, either
            // at the top level or inside a group.
            if (moNodeMultiSelectManager.MultiSelected)
            {
                return false;
            }

            if (trvCalcArea.SelectedNode.PrevNode == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 下へ移動の有効設定
        /// </summary>
        /// <returns></returns>
        private bool MoveDownState()
        {
            // Move Down works the same way, using the next sibling.
            if (moNodeMultiSelectManager.MultiSelected)
            {
                return false;
            }

            if (trvCalcArea.SelectedNode.NextNode == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新規グループの有効設定
        /// </summary>
        /// <returns></returns>
        private bool NewGroupState()
        {
            return true;
        }

        /// <summary>
        /// グループ解除の有効設定
        /// </summary>
        /// <returns></returns>
        private bool ReleaseGroupState()
        {
            // Returns false as soon as any selected node is a plain item at the top level, since
            // it has no group to leave. For example, {group A, a child of group B} gives true,
            // while {top-level item X} gives false. An empty selection gives true.
            foreach (TreeNode oTreeNode in moNodeMultiSelectManager.SelectTreeNodeList)
            {
                if (!IsGroup(oTreeNode) && oTreeNode.Parent == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// グループへ移動の有効設定
        /// </summary>
        /// <returns></returns>
        private bool MoveToGroupState()
        {
            // Selected groups cannot be nested, so any group in the selection disables the
            // command. Children of groups are allowed and can be moved to another group. At least
            // one top-level group must exist as a target.
            foreach (TreeNode oTreeNode in moNodeMultiSelectManager.SelectTreeNodeList)
            {
                if (IsGroup(oTreeNode))
                {
                    return false;
                }
            }

            foreach (ResultTreeNode oTreeNode in trvCalcArea.Nodes)
            {
                if (IsGroup(oTreeNode))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// グループラベル状態の有効設定
        /// </summary>
        /// <returns></returns>
        private bool GroupLabelState()
        {
            // The label can be edited only for exactly one selected node, and that node must be a
            // group.
            if (moNodeMultiSelectManager.MultiSelected)
            {
                return false;
            }

            if (!IsGroup(trvCalcArea.SelectedNode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// グループ編集かどうかを判断する。
        /// </summary>
        /// <param name="oNode"></param>
        /// <returns></returns>
        private bool IsGroup(TreeNode oNode)
        {
            // The cast assumes every node in the tree is a ResultTreeNode.
            return ((ResultTreeNode)oNode).ResultCalcData.IsGroupElement;
        }

        #endregion

        #region public method

        /// <summary>
        /// 設定・チェック内容の適用
        /// </summary>
        protected override void ApplyData()
        {
            // Top-level nodes are passed to EditResult in tree order after the list is cleared, so
            // the list order matches the order shown in the tree.
            moResultGroupManager.ResultGroupList.Clear();

            foreach (ResultTreeNode oNode in trvCalcArea.Nodes)
            {
                moResultGroupManager.EditResult(oNode);
            }
        }

        #endregion

        #region privaet method

        /// <summary>
        /// ノード選択処理
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <param name="tNotice">メンバー変数
        /// MultiSelectManager内の通知フラグ</param>
        private void TreeNodeSelected(TreeNode oTreeNode, bool tNotice)
        {
            // The flag is set before the assignment so the AfterSelect raised by it reads the
            // flag. True makes the node the manager's single selection. False keeps the manager's
            // current selection.
            mtNoticeNodeMultiSelectManager = tNotice;
            trvCalcArea.SelectedNode = oTreeNode;
        }

        /// <summary>
        /// ノードRemove処理
        /// </summary>
        /// <param name="oTreeNode"></param>
        private void TreeNodeRemove(TreeNode oTreeNode)
        {
            // When the selected node is removed, any resulting AfterSelect is reported to the
            // manager as a single selection of whatever node the tree selects next.
            if (oTreeNode.Equals(trvCalcArea.SelectedNode))
            {
                mtNoticeNodeMultiSelectManager = true;
            }

            oTreeNode.Remove();
        }

        /// <summary>
        /// ノード移動処理
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <param name="oMoveTreeNode"></param>
        private void MoveNode(TreeNode oTreeNode, TreeNode oMoveTreeNode)
        {
            // A missing neighbour means the node is already at the edge, so nothing moves.
            if (oMoveTreeNode == null)
            {
                return;
            }

            try
            {
                this.trvCalcArea.SuspendLayout();
                trvCalcArea.DrawMode = TreeViewDrawMode.Normal;
                trvCalcArea.BeginUpdate();
                TreeNodeCollection oTreeCol;
                // The sibling collection is captured before removal, because Remove clears the
                // node's Parent and TreeView.
                if (oTreeNode.Parent == null)
                {
                    oTreeCol = oTreeNode.TreeView.Nodes;
                }
                else
                {
                    oTreeCol = oTreeNode.Parent.Nodes;
                }

                // The target index is read before removal. Moving up from index 3: the target is
                // at 2, the node is removed and inserted at 2, so the two swap. Moving down from
                // 3: the target index read is 4; after removal the neighbour shifts to 3, and
                // inserting at 4 places the node after it.
                int iNextIndex = oMoveTreeNode.Index;
                TreeNodeRemove(oTreeNode);

                oTreeCol.Insert(iNextIndex, oTreeNode);
                // Notice true makes the moved node the manager's single selection.
                TreeNodeSelected(oTreeNode, true);
            }
            finally
            {
                trvCalcArea.EndUpdate();
                trvCalcArea.DrawMode = TreeViewDrawMode.OwnerDrawText;
                this.trvCalcArea.ResumeLayout();
            }
        }

        /// <summary>ボタンclick</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, ClickEventArgs e)
        {
            // If the label input fails validation, no command runs and the enabled states stay as
            // they were.
            if (!ctlInputStringGroup.Validate())
            {//LabelEditのVaridationチェック
                return;
            }

            // The sender is the clicked C1Command; its UserData delegate holds the actual
            // operation.
            C1Command oCmdButton = (C1Command)sender;
            ButtonProcess oProcess = (ButtonProcess)oCmdButton.UserData;
            oProcess();

            // The tree has changed, so every command's enabled state and the label input are
            // recomputed.
            EnableSetting();
        }

        /// <summary>上へボタンclick処理</summary>
        private void cmdMoveUp_Click()
        {
            // EnableSetting keeps this command disabled when PrevNode is null, and MoveNode also
            // ignores a null target.
            MoveNode(trvCalcArea.SelectedNode, trvCalcArea.SelectedNode.PrevNode);
        }

        /// <summary>下へボタンclick処理</summary>
        private void cmdMoveDown_Click()
        {
            MoveNode(trvCalcArea.SelectedNode, trvCalcArea.SelectedNode.NextNode);
        }

        /// <summary>新規グループボタンclick処理</summary>
        private void cmdNewGroup_Click()
        {
            try
            {
                trvCalcArea.BeginUpdate();
                trvCalcArea.DrawMode = TreeViewDrawMode.Normal;

                // Only top-level groups are counted. With 100 groups already present, a 101st is
                // refused with an error dialog. The finally block still restores drawing after the
                // return.
                int iGroupInCount = 0;
                foreach (TreeNode oTreeNode in trvCalcArea.Nodes)
                {
                    if (IsGroup(oTreeNode))
                    {
                        iGroupInCount++;
                    }
                }

                if (iGroupInCount >= 100)
                {//上限値以上追加不可
                    TimsMessageBox.ShowErrorDialog("Res_ContAna", "E0125200", string.Empty);
                    return;
                }

                const ElementLabelNameCond.E_Type soType = ElementLabelNameCond.E_Type.Group;
                // The label comes from ElementLabelManager for the Group type. The label manager's
                // current transaction is committed only after the node has been added.
                string sGroupLabel = moResultGroupManager.ContAnaManager.ElementLabelManager.GetNextLabel(soType);
                ResultTreeNode oNode = new ResultTreeNode(new ResultGroupElement(sGroupLabel));
                // The tooltip keeps the plain label, while the displayed text gets the tree's
                // GetDummyString prefix, the same layout that LabelEditValidate writes.
                oNode.ToolTipText = oNode.Text;
                oNode.Text = trvCalcArea.GetDummyString() + oNode.Text;
                trvCalcArea.Nodes.Add(oNode);
                // Notice true makes the new group the single selection, so EnableSetting then
                // enables its label input.
                TreeNodeSelected(oNode, true);
                moResultGroupManager.ContAnaManager.ElementLabelManager.UpDateTransaction(moResultGroupManager.ContAnaManager.ElementLabelManager.CurrentTransaction);
            }
            finally
            {
                trvCalcArea.EndUpdate();
                trvCalcArea.DrawMode = TreeViewDrawMode.OwnerDrawText;
            }
        }

        /// <summary>グループの解除ボタンclick処理</summary>
        private void cmdReleaseGroup_Click()
        {
            try
            {
                trvCalcArea.SuspendLayout();
                trvCalcArea.DrawMode = TreeViewDrawMode.Normal;
                trvCalcArea.BeginUpdate();
                // The sorted selection is copied before the loop. Removals can raise AfterSelect,
                // whose handler may update the manager's selection.
                var oMultiSelectedTreeList = new List<TreeNode>(moNodeMultiSelectManager.SortTreeViewSelectTreeNodeList());
                var oMoveTreeNodeList = new List<TreeNode>();

                foreach (TreeNode oTreeNode in oMultiSelectedTreeList)
                {
                    if (IsGroup(oTreeNode))
                    {//グループ
                        // A group is dissolved. Its children are inserted at the top level
                        // starting at the group's old index, so a group at index 2 with children a
                        // and b leaves a at 2 and b at 3.
                        int iIndex = oTreeNode.Index;
                        TreeNodeRemove(oTreeNode);
                        foreach (TreeNode oSubNode in oTreeNode.Nodes)
                        {
                            trvCalcArea.Nodes.Insert(iIndex++, oSubNode);
                            oMoveTreeNodeList.Add(oSubNode);
                        }
                    }
                    else if (oTreeNode.Parent != null)
                    {//通常のグループ以外の計測値
                        // A child of a group is placed at the top level at its former parent's
                        // index, just before that group. For a parent at 3, the child goes to 3
                        // and the group shifts to 4.
                        int iParentIndex = oTreeNode.Parent.Index;
                        TreeNodeRemove(oTreeNode);
                        trvCalcArea.Nodes.Insert(iParentIndex, oTreeNode);
                        oMoveTreeNodeList.Add(oTreeNode);
                    }
                    else
                    {//何もなし
                        // A plain top-level item has no group, so it is left where it is.
                        continue;
                    }
                }

                // The moved nodes become the new multi-selection. The tree is synced without
                // notice so this selection is not collapsed to one node.
                if (oMoveTreeNodeList.Count > 0)
                {
                    moNodeMultiSelectManager.Clear();
                    foreach (TreeNode oTreeNode in oMoveTreeNodeList)
                    {
                        moNodeMultiSelectManager.SelectNodeAddRemove(oTreeNode);
                    }

                    TreeNodeSelected(moNodeMultiSelectManager.SelectedTreeNode, false);
                }
                else if (trvCalcArea.SelectedNode == null)
                {
                    moNodeMultiSelectManager.Clear();
                }

                GroupStatusUpdateIconImage();
            }
            finally
            {
                trvCalcArea.EndUpdate();
                trvCalcArea.DrawMode = TreeViewDrawMode.OwnerDrawText;
                trvCalcArea.ResumeLayout();
            }
        }

        /// <summary>
        /// グループへの移動ボタンclick処理
        /// </summary>
        private void cmdMoveToGroup_Click()
        {
            try
            {
                trvCalcArea.SuspendLayout();
                trvCalcArea.DrawMode = TreeViewDrawMode.Normal;
                trvCalcArea.BeginUpdate();
                // The list holds top-level groups in tree order, so a dialog index maps straight
                // back to a group.
                ResultTreeNodeList oGroupTreeNodeList = MakeGroupResultTreeNodeList();

                // With exactly one group there is nothing to choose. The early return still passes
                // through the finally block.
                if (oGroupTreeNodeList.List.Count == 1)
                {//存在するグループが1つの場合はダイアログを表示しない
                    MoveToGroup(oGroupTreeNodeList.List[0]);
                    return;
                }

                using (FrmMoveGroupSelect oFrmMoveGroupSelect = new FrmMoveGroupSelect())
                {
                    oFrmMoveGroupSelect.ChangeIconSize(miIconSize);
                    oFrmMoveGroupSelect.InitSettings(oGroupTreeNodeList);

                    // On cancel no node moves.
                    if (oFrmMoveGroupSelect.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    // The returned index points into the same list that was handed to
                    // InitSettings.
                    int iSelectIndex = oFrmMoveGroupSelect.MoveSelectNode();
                    MoveToGroup(oGroupTreeNodeList.List[iSelectIndex]);
                }
            }
            finally
            {
                trvCalcArea.EndUpdate();
                trvCalcArea.DrawMode = TreeViewDrawMode.OwnerDrawText;
                trvCalcArea.ResumeLayout();
            }
        }

        /// <summary>
        /// 各グループのTreeNodeを作成する。
        /// </summary>
        /// <returns>グループのTreeNodeが入ったResultTreeNodeList</returns>
        private ResultTreeNodeList MakeGroupResultTreeNodeList()
        {
            // For each top-level group, the data of its children is collected and summarised by
            // ResultGroupElement.MakeStatus into ProcessCondition before the group is added.
            var oResultTreeNodeList = new ResultTreeNodeList();
            foreach (ResultTreeNode oGroupNode in trvCalcArea.Nodes)
            {
                if (oGroupNode.ResultCalcData.IsGroupElement)
                {
                    var oProcessCondList = new List<IResultCalcData>();
                    foreach (ResultTreeNode oSubNode in oGroupNode.Nodes)
                    {
                        oProcessCondList.Add(oSubNode.ResultCalcData);
                    }

                    oGroupNode.ProcessCondition = ResultGroupElement.MakeStatus(oProcessCondList);
                    oResultTreeNodeList.Add(oGroupNode);
                }
            }

            return oResultTreeNodeList;
        }

        /// <summary>グループ用アイコン再描画指示</summary>
        public void GroupStatusUpdateIconImage()
        {
            trvCalcArea.Invalidate();
            //TreeNodeのアイコンにはEventを発行していないためこれを変更する場合は
            //DrawMode.OwnerDrawText→DrawMode.TextとしてInvalidate
        }

        /// <summary>指定したグループへ選択中のNodeを移動する。</summary>
        /// <param name="oGroup">結果グループElement</param>
        private void MoveToGroup(ResultTreeNode oGroup)
        {
            trvCalcArea.SuspendLayout();
            // The sorted selection is copied, and each node is removed and appended to the target
            // group in that order. A node already in the target group is therefore moved to its
            // end.
            var oMultiSelectedTreeList = new List<TreeNode>(moNodeMultiSelectManager.SortTreeViewSelectTreeNodeList());

            foreach (TreeNode oTreeNode in oMultiSelectedTreeList)
            {
                TreeNodeRemove(oTreeNode);
                oGroup.Nodes.Add(oTreeNode);                
            }

            // The manager is rebuilt from the same nodes so they stay selected after removal. The
            // tree is then synced without notice, and the group is expanded to show them.
            moNodeMultiSelectManager.Clear();
            foreach (TreeNode oTreeNode in oMultiSelectedTreeList)
            {
                moNodeMultiSelectManager.SelectNodeAddRemove(oTreeNode);
            }

            TreeNodeSelected(moNodeMultiSelectManager.SelectedTreeNode, false);
            oGroup.ExpandAll();
            GroupStatusUpdateIconImage();
            trvCalcArea.ResumeLayout(true);
        }

        /// <summary>ノード選択時イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvCalcArea_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // When notice is requested (arrow keys, removals, or TreeNodeSelected with true), the
            // newly selected node becomes the manager's single selection and the flag is cleared.
            if (mtNoticeNodeMultiSelectManager)
            {
                moNodeMultiSelectManager.NokeyNodeSelected(e.Node);
                mtNoticeNodeMultiSelectManager = false;
            }

            // The tree's selection is always forced back to the manager's choice, which overrides
            // a tree-driven change that was not reported.
            trvCalcArea.SelectedNode = moNodeMultiSelectManager.SelectedTreeNode;

            EnableSetting();
        }

        /// <summary>キー押下時イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvCalcArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is skipped for an empty tree, because the manager has nothing to
            // select.
            if (((TreeView)sender).Nodes.Count <= 0)
            {
                return;
            }

            if (e.Shift)
            {//Shiftキー
                // ShiftKey lets the manager extend the selection. The tree is synced only when it
                // reports a new multi-selection. The key is always marked handled so the tree's
                // own navigation does not also run.
                bool ttSelected = moNodeMultiSelectManager.ShiftKey(e.KeyCode);
                if (ttSelected)
                {//新規複数選択時
                    TreeNodeSelected(moNodeMultiSelectManager.SelectedTreeNode, false);
                    EnableSetting();
                }

                e.Handled = true;
                return;
            }

            // Ctrl key combinations are swallowed entirely.
            if (e.Control)
            {//Shiftキーだけのため、なしに
                e.Handled = true;
                return;
            }

            // The tree moves the selection itself for plain arrow keys. The flag makes the
            // resulting AfterSelect treat the new node as a single selection.
            if (e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Up
                || e.KeyCode == Keys.Left
                || e.KeyCode == Keys.Right)
            {//上下方向キーの通知要求
                mtNoticeNodeMultiSelectManager = true;
            }
        }

        /// <summary>
        /// ノードclick時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvCalcArea_MouseDown(object sender, MouseEventArgs e)
        {
            // A label that fails validation blocks changing the selection with the mouse.
            if (!ctlInputStringGroup.Validate())
            {//LabelEditのVaridationチェック
                return;
            }

            // A click on empty space changes nothing.
            TreeNode oSelectedNode = ((TreeView)sender).GetNodeAt(e.X, e.Y);
            if (oSelectedNode == null)
            {//何も選択していない場合は何もしない
                return;
            }

            this.SuspendLayout();
            // The manager decides the new selection from the modifier keys held and the clicked
            // node. The tree then follows without notice.
            moNodeMultiSelectManager.MouseDown(ModifierKeys, oSelectedNode);
            TreeNodeSelected(moNodeMultiSelectManager.SelectedTreeNode, false);
            EnableSetting();
            this.ResumeLayout();
        }

        /// <summary>リセットボタンクリック</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset proceeds only if the user confirms.
            if (TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0130000") == false)
            {
                return;
            }

            //グループ表示オフ状態で呼び出し
            Boolean tGroupDisp = moResultGroupManager.ContAnaManager.ResultGroupManager.IsGroupDisplay;
            // IsGroupDisplay is switched off only while the list is built, then restored to the
            // value the caller had.
            moResultGroupManager.ContAnaManager.ResultGroupManager.IsGroupDisplay = false;
            List<IResultCalcData> oCalcList = moResultGroupManager.ContAnaManager.MakeRectPolarCalcList();
            moResultGroupManager.ContAnaManager.ResultGroupManager.IsGroupDisplay = tGroupDisp;

            // Only the tree is reset. The manager's ResultGroupList is unchanged until ApplyData.
            trvCalcArea.InitDataGroupEdit(oCalcList);

            // The old selection refers to nodes that are no longer in the tree, so it is cleared
            // before the first node is selected with notice.
            moNodeMultiSelectManager.Clear();
            if (trvCalcArea.Nodes.Count > 0)
            {
                TreeNodeSelected(trvCalcArea.Nodes[0], true);
            }
            EnableSetting();
        }

        /// <summary>ラベル変更時イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlInputStringGroup_Validating(object sender, CancelEventArgs e)
        {
            LabelEditValidate();
        }

        /// <summary>
        /// Validation時処理
        /// </summary>
        private void LabelEditValidate()
        {
            // The tracked group's tooltip and text are rebuilt from its data's NameInfo, with the
            // display text carrying the dummy prefix.
            if (moLabelEditGroupNode != null)
            {
                moLabelEditGroupNode.ToolTipText = moLabelEditGroupNode.ResultCalcData.NameInfo;
                moLabelEditGroupNode.Text = trvCalcArea.GetDummyString() + moLabelEditGroupNode.ResultCalcData.NameInfo;
            }
        }

        /// <summary>
        /// フォームクローズ時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmResultGroupEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // References are dropped on close, so the form must go through InitData again before
            // reuse.
            moNodeMultiSelectManager = null;
            moResultGroupManager = null;
            moLabelEditGroupNode = null;
        }

        /// <summary>
        /// アイコンサイズ変更処理
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ</param>
        public void ChangeIconSize(int iIconSize)
        {
            // The size is stored for the group selection dialog and also applied to the tree.
            miIconSize = iIconSize;
            trvCalcArea.ChangeIconSize(iIconSize);
        }

        #endregion
    }
}
