// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A tree of condition nodes; the selected node's panel is shown in the target panel.
    /// </summary>
    public partial class CondTreeView : UserControl
    {
        private readonly TreeView moTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        /// <summary>
        /// Places the tree and follows its selection.
        /// </summary>
        public CondTreeView()
        {
            this.Controls.Add(this.moTree);
            this.moTree.AfterSelect += (o, e) => this.ShowPanel(e.Node as CondTreeNode);
        }

        /// <summary>The panel where the selected node's panel is shown.</summary>
        public Control TargetMainPanel { get; set; }
        private UserControl moActivePanel;

        /// <summary>The condition panel shown now (null when the shown panel is not one).</summary>
        public CondPanelBase TargetActiveCondTreeViewPanelControl { get { return this.moActivePanel as CondPanelBase; } }
        /// <summary>The first top node.</summary>
        public TreeNode TopNode { get { return this.moTree.Nodes.Count > 0 ? this.moTree.Nodes[0] : null; } }
        /// <summary>The selected node.</summary>
        public TreeNode SelectNode { get { return this.moTree.SelectedNode; } set { this.moTree.SelectedNode = value; } }

        /// <summary>
        /// Removes all nodes.
        /// </summary>
        public void ClearTreeNodes()
        {
            this.moTree.Nodes.Clear();
        }

        /// <summary>
        /// Adds a top node.
        /// </summary>
        public void SetTreeNodes(CondTreeNode oNode)
        {
            this.moTree.Nodes.Add(oNode);
        }

        /// <summary>
        /// Applies the shown panel and shows the node's panel instead.
        /// </summary>
        private void ShowPanel(CondTreeNode oNode)
        {
            UserControl loPanel = oNode?.PartnerCondTreeViewPanelControl;
            if (loPanel == null || loPanel == this.moActivePanel || this.TargetMainPanel == null)
            {
                return;
            }
            this.TargetActiveCondTreeViewPanelControl?.ApplyData();
            this.TargetMainPanel.Controls.Clear();
            loPanel.Dock = DockStyle.Fill;
            (loPanel as CondPanelBase)?.BeforeREDisplay();
            this.TargetMainPanel.Controls.Add(loPanel);
            this.moActivePanel = loPanel;
        }
    }
}
