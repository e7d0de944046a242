// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface
{
    /// <summary>
    /// One step of saving a document for an older version: the host asks whether the data goes or changes, then runs it
    /// </summary>
    public partial interface IVersionDown
    {
        /// <summary>Document version the step writes for</summary>
        E_DocumentVersion DocumentVersion { get; }
        /// <summary>Whether the data is dropped from the older document</summary>
        bool CheckIsDelete();
        /// <summary>Whether the step changes the data</summary>
        bool CheckIsModify();
        /// <summary>Changes the data for the older version</summary>
        void VersionDown();
    }
}
