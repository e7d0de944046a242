// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas
{
    /// <summary>
    /// Q-DAS measured values, in characteristic order
    /// </summary>
    public class QDasValueData
    {
        /// <summary>Values</summary>
        public List<string> List { get; } = new List<string>();

        /// <summary>Adds a value</summary>
        public void Add(string sValue)
        {
            List.Add(sValue);
        }
    }
}
