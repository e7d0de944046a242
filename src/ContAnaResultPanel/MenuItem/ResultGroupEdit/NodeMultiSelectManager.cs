/*
 * Keeps a multi-selection of TreeView nodes and shows it by painting selected nodes with the
 * system highlight colours. Mouse clicks are routed by modifier key into single, toggle (Control)
 * or range (Shift) selection. Shift plus arrow keys extend the range from the anchor, which is the
 * list's first element. SelectedTreeNode is the most recently chosen node and is the point the
 * arrow keys move from. A range is found by a depth-first walk of the whole tree, which relies on
 * the shared search-state field.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
	class NodeMultiSelectManager
	{
		List<TreeNode> moSelectTreeNodeList = new List<TreeNode>();
		/// <summary>
		/// Search state for NodeSearch. It advances by one each time the start or end node is met,
		/// and nodes are added only while it equals Start.
		/// </summary>
		SerachCounter eSerachCounter;

		TreeNode moSelectedTreeNode;
		public TreeNode SelectedTreeNode { get { return moSelectedTreeNode; } }

		public bool MultiSelected {
			get {
				// Two or more nodes count as a multi-selection, so a single node reports false.
				if (moSelectTreeNodeList.Count >= 2) {
					return true;
				} else {
					return false;
				}
			}
		}

		public List<TreeNode> SelectTreeNodeList {
			get { return moSelectTreeNodeList; }
		}

		/// <summary>
		/// Returns the selection in display order by sorting on a numeric key per node. This
		/// expects at most two levels with fewer than 100000 children; two nodes with equal keys
		/// make Dictionary.Add throw.
		/// </summary>
		public List<TreeNode> SortTreeViewSelectTreeNodeList()
		{
			List<int> nKeyList = new List<int>();
			Dictionary<int, TreeNode> oKeyTable = new Dictionary<int, TreeNode>();
			int nKey;

			//キーと、ツリーの表示順の作成。
			foreach (TreeNode oTreeNode in moSelectTreeNodeList) {
				nKey = MakeKey(oTreeNode);
				nKeyList.Add(nKey);
				oKeyTable.Add(nKey, oTreeNode);
			}
			nKeyList.Sort();
			List<TreeNode> oTreeNodeList = new List<TreeNode>();
			foreach (int nSortKey in nKeyList) {
				oTreeNodeList.Add(oKeyTable[nSortKey]);
			}
			return oTreeNodeList;
		}

		int MakeKey(TreeNode oTreeNode)
		{
			int nKeyNum = 0;
			// Example: the root at index 2 gets key 200000, and its child at index 3 gets
			// 2*100000+3+1 = 200004, so each child sorts after its parent.
			if (oTreeNode.Parent != null) {
				nKeyNum = oTreeNode.Parent.Index * 100000 + oTreeNode.Index + 1;
			} else {
				nKeyNum = oTreeNode.Index * 100000;
			}
			return nKeyNum;
		}

		public void ClearSelectColor(TreeNode oTreeNode)
		{
			oTreeNode.BackColor = System.Drawing.SystemColors.Window;
			oTreeNode.ForeColor = System.Drawing.SystemColors.WindowText;
		}

		public void SetSelectColor(TreeNode oTreeNode)
		{
			oTreeNode.BackColor = System.Drawing.SystemColors.Highlight;
			oTreeNode.ForeColor = System.Drawing.SystemColors.HighlightText;
		}

		public void Clear()
		{
			foreach (TreeNode oTreeNode in moSelectTreeNodeList) {
				ClearSelectColor(oTreeNode);
			}
			moSelectTreeNodeList.Clear();
			moSelectedTreeNode = null;
		}

		public void Remove(TreeNode oTreeNode)
		{
			ClearSelectColor(oTreeNode);
			moSelectTreeNodeList.Remove(oTreeNode);
		}

		public void SelectNodeAddRemove(TreeNode oTreeNode)
		{
			if (moSelectTreeNodeList.Contains(oTreeNode)) {
				//DeSelectには1状態保持しないようにした。
				if (moSelectTreeNodeList.Count != 1) {
					Remove(oTreeNode);
					// After a removal, the focus moves to whatever node is now first in the list.
					moSelectedTreeNode = moSelectTreeNodeList[0];
				}
			} else {
				Add(oTreeNode);
				moSelectedTreeNode = oTreeNode;
			}
		}

		public void Add(TreeNode oTreeNode)
		{
			if (oTreeNode.Parent != null) {
				oTreeNode.Parent.Expand();
			}
			SetSelectColor(oTreeNode);
			moSelectTreeNodeList.Add(oTreeNode);
		}

		TreeNode PrevNode(TreeNode oTreeNode)
		{
			// This goes back to the previous sibling's last child only one level down; deeper
			// descendants are not visited.
			TreeNode oPrevNode = oTreeNode.PrevNode;
			if (oPrevNode == null) {
				oPrevNode = oTreeNode.Parent;
			} else {
				//表示情報をたどって前のノードを探す。
				if (oPrevNode.Nodes.Count > 0) {
					oPrevNode = oPrevNode.Nodes[oPrevNode.Nodes.Count - 1];
				}
			}
			return oPrevNode;
		}

		TreeNode NextNode(TreeNode oTreeNode)
		{
			//表示情報をたどって次のノードを探す。
			if (oTreeNode.Nodes.Count > 0) {
				return oTreeNode.Nodes[0];
			}
			TreeNode oNextNode = oTreeNode.NextNode;
			// When a node has no next sibling, the walk climbs only one level, to the parent's
			// next sibling.
			if (oNextNode == null && oTreeNode.Parent != null) {
				oNextNode = oTreeNode.Parent.NextNode;
			}
			return oNextNode;
		}

		public bool ShiftKey(Keys eKeys)
		{
			// Returns false when there is no focused node, when the key is not Up or Down, or when
			// the focus is already at the edge of the tree.
			if (moSelectedTreeNode == null) {
				return false;
			}
			TreeNode oChengeSelectNode = null;
			if (eKeys == Keys.Down) {
				oChengeSelectNode = NextNode(moSelectedTreeNode);
			} else if (eKeys == Keys.Up) {
				oChengeSelectNode = PrevNode(moSelectedTreeNode);
			}
			if (oChengeSelectNode == null) {
				return false;
			}
			ShiftKeyNodeSelected(oChengeSelectNode);
			return true;
		}

		public void MouseDown(Keys oModifierKeys, TreeNode oTreeNode)
		{
			// Modifiers are compared exactly, so Shift+Control falls through to a plain single
			// selection.
			if (oModifierKeys == Keys.Shift) {
				ShiftKeyNodeSelected(oTreeNode);
			} else if (oModifierKeys == Keys.Control) {
				ControlKeyNodeSelected(oTreeNode);
			} else {
				NokeyNodeSelected(oTreeNode);
			}
		}

		public void ShiftKeyNodeSelected(TreeNode oTreeNode)
		{
			if (moSelectTreeNodeList.Count > 0) {
				// The first selected node is the anchor. The selection is cleared and rebuilt from
				// the anchor out to the clicked node.
				TreeNode oSelectNode = moSelectTreeNodeList[0];
				Clear();
				Add(oSelectNode);

				if (!oSelectNode.Equals(oTreeNode)) {
					eSerachCounter = SerachCounter.None;
					// The walk starts at the tree's top-level nodes, and the start and end may be
					// met in either order.
					NodeSearch(oTreeNode.TreeView.Nodes, oSelectNode, oTreeNode);
					// NodeSearch only counts the end node and never adds it, so it is added here,
					// just as the anchor was added above.
					Add(oTreeNode);
				}
			} else {
				Add(oTreeNode);
			}
			moSelectedTreeNode = oTreeNode;
		}

		public void ControlKeyNodeSelected(TreeNode oTreeNode)
		{
			SelectNodeAddRemove(oTreeNode);
		}

		public void NokeyNodeSelected(TreeNode oTreeNode)
		{
			Clear();
			Add(oTreeNode);
			moSelectedTreeNode = oTreeNode;
		}

		/// <summary>
		/// Walks depth-first in display order, adding nodes only between the first and second
		/// boundary match. Because the state lives in a field, the End check after each recursive
		/// call also stops every outer level.
		/// </summary>
		void NodeSearch(TreeNodeCollection oNodes, TreeNode oStartNode, TreeNode oEndNode)
		{
			foreach (TreeNode oTreeNode in oNodes) {
				if (oTreeNode.Equals(oStartNode) || oTreeNode.Equals(oEndNode)) {
					eSerachCounter = (SerachCounter)(eSerachCounter + 1);
				} else {
					if (eSerachCounter == SerachCounter.Start) {
						Add(oTreeNode);
					}
				}
				if (oTreeNode.Nodes.Count > 0) {
					NodeSearch(oTreeNode.Nodes, oStartNode, oEndNode);
				}
				if (eSerachCounter == SerachCounter.End) {
					return;
				}
			}
		}
	}
}
