// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.Document.File.FormDataReader
{
    /// <summary>
    /// Reader of a file kind into form data
    /// </summary>
    public interface IFormDataReader
    {
        /// <summary>File dialog filter of the kind</summary>
        IDialogFilter Filter { get; }
        /// <summary>Reads a file</summary>
        IFormData Read(string sFileName);
    }
}
