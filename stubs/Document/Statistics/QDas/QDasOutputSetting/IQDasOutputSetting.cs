// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting
{
    /// <summary>
    /// Q-DAS output setting of an analysis result
    /// </summary>
    public interface IQDasOutputSetting
    {
        /// <summary>Analysis result</summary>
        IAnalysisResultData FormData { get; set; }
    }
}
