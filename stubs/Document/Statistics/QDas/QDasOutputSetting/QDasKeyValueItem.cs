// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting
{
    /// <summary>
    /// Q-DAS output value of one K-field
    /// </summary>
    public class QDasKeyValueItem
    {
        /// <summary>K-field key</summary>
        public string Key { get; set; } = "";
        /// <summary>Whether output</summary>
        public bool IsOutput { get; set; }
        /// <summary>Value output</summary>
        public string OutputValue { get; set; } = "";
        /// <summary>Index chosen from the selection list (-1: none)</summary>
        public int SelectedIndex { get; set; } = -1;

        /// <summary>Copy</summary>
        public QDasKeyValueItem Clone()
        {
            return (QDasKeyValueItem)MemberwiseClone();
        }
    }
}
