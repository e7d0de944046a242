// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting
{
    /// <summary>
    /// Q-DAS output setting of a parameter
    /// </summary>
    public class QDasParamItem
    {
        /// <summary>Whether the index is removed</summary>
        public bool IsRemoveIndex { get; set; }
        /// <summary>K-field values</summary>
        public List<QDasKeyValueItem> QDasKeyValueItemList { get; set; } = new List<QDasKeyValueItem>();

        /// <summary>Copies another setting</summary>
        public void Copy(QDasParamItem oSource)
        {
            IsRemoveIndex = oSource.IsRemoveIndex;
            QDasKeyValueItemList = oSource.QDasKeyValueItemList.ConvertAll(o => o.Clone());
        }
    }
}
