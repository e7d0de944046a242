// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Composite data condition of an analysis result
    /// </summary>
    public interface ICondCompositeData
    {
        /// <summary>Display flags</summary>
        SerializableCollection<bool> AnaDisp { get; }
        /// <summary>Analysis result</summary>
        IAnalysisResultData FormData { get; set; }
    }
}
