// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader
{
    /// <summary>
    /// Reader of a file kind into existing form data (the host's replace of a node's data)
    /// </summary>
    public partial interface IFormDataReplaceReader
    {
        /// <summary>File dialog filter of the kind</summary>
        IDialogFilter Filter { get; }
        /// <summary>Reads the file into the form data; null when cancelled</summary>
        IFormData ReplaceFormData(string sFileName, IFormData oFormData);
    }
}
