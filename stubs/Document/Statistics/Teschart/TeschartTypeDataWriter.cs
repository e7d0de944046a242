// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.Document.Statistics.Teschart
{
    /// <summary>
    /// Values of a chart-type export, in order
    /// </summary>
    public class TeschartTypeDataWriter
    {
        /// <summary>Values</summary>
        public List<string> List { get; } = new List<string>();

        /// <summary>Adds a value</summary>
        public void OutputParameter(string sValue)
        {
            List.Add(sValue);
        }
    }
}
