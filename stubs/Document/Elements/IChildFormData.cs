// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.Zip;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Form data that is a child of dual measured data
    /// </summary>
    public interface IChildFormData
    {
        /// <summary>Dual measured data holding this child</summary>
        DualParentFormData DualParentFormData { get; }
        /// <summary>Reads the child's data at sFilePath of a double-layout document</summary>
        IFormData ReadCreateFormData(DocStreamController oStream, string sFileName, string sFilePath);
        /// <summary>Takes over the data read</summary>
        void ExecuteReplace(IFormData oSrcFormData);
        /// <summary>The surface + contour item that the dual parent offers</summary>
        C1.Win.C1Command.C1Command MakeMenuSurfAnaContAna();
        /// <summary>Sets the child's items that the surface + contour item runs</summary>
        void MenuItemSurfAnaContAna(IMenuItemSurfAnaContAna oMenuItem);
    }
}
