// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A command that opens a sub-menu of links.
    /// </summary>
    public partial class C1CommandMenu : C1Command
    {
        #region Constructors
        /// <summary>
        /// Makes an empty menu.
        /// </summary>
        public C1CommandMenu()
        {
            this.CommandLinks = new C1CommandLinks(null);
        }
        #endregion

        #region Properties
        /// <summary>The links of the menu.</summary>
        public C1CommandLinks CommandLinks { get; }
        /// <summary>Hides links not used lately.</summary>
        public bool HideNonRecentLinks { get; set; }
        /// <summary>Shows shortcut texts.</summary>
        public bool ShowShortcut { get; set; }
        /// <summary>Shows tool tips.</summary>
        public bool ShowToolTips { get; set; }
        /// <summary>Visual style.</summary>
        public VisualStyle VisualStyleBase { get; set; }
        #endregion

        #region Items
        /// <summary>
        /// Makes a menu item (or drop-down button in a toolbar) whose drop-down shows the menu's links when it opens.
        /// </summary>
        internal override ToolStripItem MakeItem(C1CommandLink oLink, bool tMenu)
        {
            ToolStripDropDownItem loItem = tMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            loItem.DropDownItems.Add(new ToolStripSeparator());
            loItem.DropDownOpening += (o, e) => this.CommandLinks.Fill(loItem.DropDownItems, true);
            return this.Attach(loItem, oLink);
        }
        #endregion
    }
}
