// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Rows (title, value) shown in the data detail area
    /// </summary>
    public class DataDetailListCollection : List<DataDetail>
    {
        /// <summary>Adds a row</summary>
        public void Add(string sTitle, string sValue)
        {
            Add(new DataDetail(sTitle, sValue));
        }
    }
}
