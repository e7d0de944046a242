// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Statistics
{
    /// <summary>
    /// Statistics frames of a document by type
    /// </summary>
    public class StatisticsManager
    {
        /// <summary>Contour analysis statistics</summary>
        public StatisticsTypeManager ContAnaManager { get; } = new StatisticsTypeManager();
    }

    /// <summary>
    /// Statistics of one type
    /// </summary>
    public class StatisticsTypeManager
    {
        /// <summary>Frames of the type</summary>
        public object Info { get; } = new StatisticsFrameInfo();
    }
}
