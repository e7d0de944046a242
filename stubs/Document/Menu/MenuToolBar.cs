// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Menu
{
    /// <summary>
    /// Frame menu of the host toolbar
    /// </summary>
    public static class MenuToolBar
    {
        /// <summary>Menus of frames</summary>
        public enum E_Menu
        {
            /// <summary>Frame menu</summary>
            eMnFrame
        }

        /// <summary>Toolbar categories of frames</summary>
        public enum E_ToolbarCategory
        {
            /// <summary>Menu only</summary>
            eMenu
        }

        /// <summary>
        /// Menu item of the frame menu
        /// </summary>
        public class MenuItemBase : Menu.MenuItemBase
        {
            /// <summary>Constructor</summary>
            public MenuItemBase(string sResKey, E_Menu eMenu, string sAccessKey, bool tIsToolBarItem, string sExplanationResKey, string sLogId, E_ToolbarCategory eToolbarCategory)
                : base(sResKey, eMenu, sAccessKey, tIsToolBarItem, sExplanationResKey, sLogId, eToolbarCategory)
            {
            }
        }
    }
}
