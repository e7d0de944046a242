// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.Document.File.FormDataWriter
{
    /// <summary>
    /// Writer of form data into a file kind (the host's save of a data node)
    /// </summary>
    public partial interface IFormDataWriter
    {
        /// <summary>File dialog filter of the kind</summary>
        IDialogFilter Filter { get; }
        /// <summary>Name of the file the user chose</summary>
        void SetActualFileName(string sActualFileName);
        /// <summary>Writes the form data into the file</summary>
        void Write(string sFileName, IFormData oFormData);
    }
}
