// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// A tree view where Ctrl+click selects several nodes.
    /// </summary>
    public class MLangMultiSelectTreeView : TreeView
    {
        private readonly List<TreeNode> moSelectedNodes = new List<TreeNode>();

        /// <summary>Raised after the selection changed.</summary>
        public event EventHandler<TreeViewEventArgs> MultiSelected;

        /// <summary>The selected nodes.</summary>
        public List<TreeNode> SelectedNodes
        {
            get { return moSelectedNodes; }
        }

        /// <summary>Ctrl adds or removes the node, otherwise it becomes the only one selected.</summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if ((ModifierKeys & Keys.Control) == 0)
            {
                moSelectedNodes.Clear();
            }
            if (!moSelectedNodes.Remove(e.Node))
            {
                moSelectedNodes.Add(e.Node);
            }
            MultiSelected?.Invoke(this, e);
        }
    }
}
