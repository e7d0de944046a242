// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Document.File.DsdData
{
    /// <summary>
    /// Menu item running the contour analysis of surface data
    /// </summary>
    public interface IMenuItemSurfAnaContAna
    {
        /// <summary>Sets the contour menu items to run</summary>
        void ContList(List<IMenuItemCmdDocument> oList);
    }
}
