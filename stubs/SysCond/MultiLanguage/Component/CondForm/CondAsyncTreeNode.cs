// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// A condition tree node whose panel is made when it is first shown.
    /// </summary>
    public partial class CondAsyncTreeNode : CondTreeNode
    {
        private System.Windows.Forms.UserControl moPanel;

        /// <summary>Makes the node's panel.</summary>
        public CreateCondPanel MakePanel { get; set; }

        /// <summary>The panel shown for the node (made on first use).</summary>
        public override System.Windows.Forms.UserControl PartnerCondTreeViewPanelControl
        {
            get
            {
                if (this.moPanel == null && this.MakePanel != null)
                {
                    this.moPanel = (System.Windows.Forms.UserControl)this.MakePanel();
                }
                return this.moPanel;
            }
            set { this.moPanel = value; }
        }
    }
}
