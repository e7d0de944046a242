// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document
{
    /// <summary>
    /// Conditions of the document system
    /// </summary>
    public class DocumentSystemCond
    {
        /// <summary>Instance</summary>
        public static DocumentSystemCond GetInstance { get; } = new DocumentSystemCond();

        /// <summary>Layout reflection condition</summary>
        public LayoutReflectionCond LayoutReflectionCond { get; } = new LayoutReflectionCond();
    }

    /// <summary>
    /// Layout file last reflected
    /// </summary>
    public class LayoutReflectionCond
    {
        /// <summary>File name</summary>
        public string FileName { get; private set; } = "";
        /// <summary>Folder</summary>
        public string FolderPath { get; private set; } = "";

        /// <summary>Keeps the file</summary>
        public void UpdateFileInfo(string sFileName, string sFolderPath)
        {
            FileName = sFileName;
            FolderPath = sFolderPath;
        }
    }
}
