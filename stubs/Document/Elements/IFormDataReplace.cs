// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Form data whose data the host can replace from a file
    /// </summary>
    public partial interface IFormDataReplace
    {
        /// <summary>Readers that replace the data</summary>
        List<IFormDataReplaceReader> FormDataReplaceReader();
    }
}
