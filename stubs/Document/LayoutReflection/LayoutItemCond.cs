// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.LayoutReflection
{
    /// <summary>
    /// Layout file chosen
    /// </summary>
    public class LayoutItemCond
    {
        /// <summary>File name</summary>
        public string FileName { get; set; } = "";
        /// <summary>Folder</summary>
        public string FolderPath { get; set; } = "";
        /// <summary>Whether no file is chosen</summary>
        public bool IsEmpty { get { return string.IsNullOrEmpty(FileName); } }

        /// <summary>Copies another choice</summary>
        public void Copy(LayoutItemCond oSource)
        {
            FileName = oSource.FileName;
            FolderPath = oSource.FolderPath;
        }
    }
}
