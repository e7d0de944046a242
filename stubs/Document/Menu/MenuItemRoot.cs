// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Menu
{
    /// <summary>
    /// Root of a menu of the host
    /// </summary>
    public class MenuItemRoot
    {
        /// <summary>Constructor</summary>
        public MenuItemRoot(string sResKey, Enum eMenu, string sAccessKey)
        {
            ResKey = sResKey;
            Menu = eMenu;
            AccessKey = sAccessKey;
        }

        /// <summary>Resource key of the name</summary>
        public string ResKey { get; }
        /// <summary>Menu</summary>
        public Enum Menu { get; }
        /// <summary>Access key</summary>
        public string AccessKey { get; }
    }
}
