// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Analysis result held by a document
    /// </summary>
    public interface IAnalysisResultData
    {
        /// <summary>Index of the data in a document</summary>
        int GetDataIndex(Document oDocument);
    }
}
