// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;

namespace Brasanor.Selrazo.Tims.Document.LayoutReflection
{
    /// <summary>
    /// Reader of a system's child data in a double-layout (DSD) document
    /// </summary>
    public partial interface IChildReplaceReader
    {
        /// <summary>New child form data that the read data replaces</summary>
        IFormData CreateReplaceFormData();

        /// <summary>Menu items that make the analysis of newly read child data (null: none)</summary>
        List<IMenuItemCmdDocument> MakeFrameMenuItem();
    }
}
