// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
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

        /// <summary>Before the items run: whether the dual layout is to be reflected over the surface and contour data</summary>
        bool LayoutPreProcess(IFormData oSurfFormData, IFormData oContFormData);

        /// <summary>Reflects the dual layout over the commands that the items made</summary>
        void LayoutProcess(CommandArray oCommandArray, DocumentControl oDocumentControl);

        /// <summary>After the items and the reflection</summary>
        void LayoutAfterProcess();
    }
}
