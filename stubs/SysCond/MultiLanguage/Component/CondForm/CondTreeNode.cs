// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A node of a condition tree: its text is the text of its resource key, its panel edits its conditions.
    /// </summary>
    public partial class CondTreeNode : TreeNode
    {
        private string msResKey;

        /// <summary>Resource key of the node's text.</summary>
        public string ResKey { get { return this.msResKey; } set { this.msResKey = value; this.Text = ResManager.GetString(value); } }
        /// <summary>The panel shown for the node.</summary>
        public virtual UserControl PartnerCondTreeViewPanelControl { get; set; }
    }
}
