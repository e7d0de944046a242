// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Document.File.DsdData
{
    /// <summary>
    /// Menu item running the surface and contour analyses of dual data: the systems set the items it runs
    /// </summary>
    public interface IMenuItemSurfAnaContAna
    {
        /// <summary>Sets the contour menu items to run</summary>
        void ContList(List<IMenuItemCmdDocument> oList);
        /// <summary>Sets the surface menu items to run</summary>
        void SurfList(List<IMenuItemCmdDocument> oList);
        /// <summary>Sets the surface menu items to run when the surface condition dialog is shown at auto run</summary>
        void SurfListDialog(List<IMenuItemCmdDocument> oList);
    }
}
