// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Document.File.FormDataReader
{
    /// <summary>
    /// Reader that hands the host the menu items it runs after a read (e.g. the creation of the analysis)
    /// </summary>
    public partial interface IFormDataMakeFrameList
    {
        /// <summary>Menu items run after a read (null: none)</summary>
        List<IMenuItemCmdDocument> MakeFrameMenuItem();
    }
}
