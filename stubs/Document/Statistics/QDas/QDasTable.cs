// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas
{
    /// <summary>
    /// Q-DAS K-field values of a part, in order
    /// </summary>
    public class QDasTable
    {
        /// <summary>Values (key, value)</summary>
        public List<KeyValuePair<string, string>> List { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>Adds a value</summary>
        public void Add(string sKey, string sValue)
        {
            List.Add(new KeyValuePair<string, string>(sKey, sValue));
        }
    }
}
