// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar
{
    /// <summary>
    /// A menu item of the page editor: where it is shown and with which texts.
    /// </summary>
    public class MenuItemBase
    {
        /// <summary>
        /// An item with its name key, menu, access key, toolbar flag, explanation key, log message id and toolbar category.
        /// </summary>
        public MenuItemBase(string sResKey, E_Menu eMenu, string sAccessKey, bool tIsToolBarItem, string sExplanationResKey, string sLogId, E_ToolbarCategory eToolbarCategory)
        {
            this.ResKey = sResKey;
            this.Menu = eMenu;
            this.AccessKey = sAccessKey;
            this.IsToolBarItem = tIsToolBarItem;
            this.ExplanationResKey = sExplanationResKey;
            this.LogId = sLogId;
            this.ToolbarCategory = eToolbarCategory;
        }

        /// <summary>Resource key of the name.</summary>
        public string ResKey { get; private set; }

        /// <summary>Menu holding the item.</summary>
        public E_Menu Menu { get; private set; }

        /// <summary>Access key.</summary>
        public string AccessKey { get; private set; }

        /// <summary>Whether the item is also on the toolbar.</summary>
        public bool IsToolBarItem { get; private set; }

        /// <summary>Resource key of the explanation.</summary>
        public string ExplanationResKey { get; private set; }

        /// <summary>Log message id of the item.</summary>
        public string LogId { get; private set; }

        /// <summary>Toolbar category.</summary>
        public E_ToolbarCategory ToolbarCategory { get; private set; }
    }
}
