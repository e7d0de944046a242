// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// The top nodes of a condition tree, in order.
    /// </summary>
    public partial class CondTreeNodeList
    {
        /// <summary>The nodes.</summary>
        public List<CondTreeNode> List { get; } = new List<CondTreeNode>();

        /// <summary>
        /// Adds a node.
        /// </summary>
        public void Add(CondTreeNode oNode)
        {
            this.List.Add(oNode);
        }
    }
}
