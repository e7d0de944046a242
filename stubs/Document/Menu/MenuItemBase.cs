// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Menu
{
    /// <summary>
    /// Menu item of the host: where it is shown and with which texts
    /// </summary>
    public class MenuItemBase
    {
        /// <summary>Constructor</summary>
        /// <param name="sResKey">Resource key of the name</param>
        /// <param name="eMenu">Menu holding the item</param>
        /// <param name="sAccessKey">Access key</param>
        /// <param name="tIsToolBarItem">Whether the item is also on the toolbar</param>
        /// <param name="sExplanationResKey">Resource key of the explanation</param>
        /// <param name="sLogId">Log message id of the item</param>
        /// <param name="eToolbarCategory">Toolbar category</param>
        public MenuItemBase(string sResKey, Enum eMenu, string sAccessKey, bool tIsToolBarItem, string sExplanationResKey, string sLogId, Enum eToolbarCategory)
        {
            ResKey = sResKey;
            Menu = eMenu;
            AccessKey = sAccessKey;
            IsToolBarItem = tIsToolBarItem;
            ExplanationResKey = sExplanationResKey;
            LogId = sLogId;
            ToolbarCategory = eToolbarCategory;
        }

        /// <summary>Resource key of the name</summary>
        public string ResKey { get; }
        /// <summary>Menu holding the item</summary>
        public Enum Menu { get; }
        /// <summary>Access key</summary>
        public string AccessKey { get; }
        /// <summary>Whether the item is also on the toolbar</summary>
        public bool IsToolBarItem { get; }
        /// <summary>Resource key of the explanation</summary>
        public string ExplanationResKey { get; }
        /// <summary>Log message id of the item</summary>
        public string LogId { get; }
        /// <summary>Toolbar category</summary>
        public Enum ToolbarCategory { get; }
    }
}
