// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas
{
    /// <summary>
    /// Partner tool export part of composite data
    /// </summary>
    public class CompositeDataFenvilinTool
    {
        /// <summary>Whether exported</summary>
        public bool IsOutput { get; set; }
    }
}
