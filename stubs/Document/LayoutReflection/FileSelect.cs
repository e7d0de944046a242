// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.IO;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.FileName;

namespace Brasanor.Selrazo.Tims.Document.LayoutReflection
{
    /// <summary>
    /// Choice of layout files
    /// </summary>
    public static class FileSelect
    {
        /// <summary>Folder of the layouts that the page editor saves (in the data folder)</summary>
        public static string LayoutFolderPath
        {
            get { return Path.Combine(SystemFileName.DataPath(), "Layout"); }
        }

        /// <summary>
        /// List of the layout files of a folder; the chosen one is kept
        /// </summary>
        public class CtlLayoutList : ListBox
        {
            /// <summary>Folder listed</summary>
            private string msFolderPath = "";

            /// <summary>Kind of analysis listed</summary>
            public E_LayoutListAnalysisType AnalysisType { get; private set; }

            /// <summary>Chosen file</summary>
            public LayoutItemCond SelectedItemCond
            {
                get
                {
                    return new LayoutItemCond { FileName = SelectedItem as string ?? "", FolderPath = SelectedItem == null ? "" : msFolderPath };
                }
            }

            /// <summary>Lists the folder of the item (the layout folder when it names none) and chooses it</summary>
            public void InitData(LayoutItemCond oItem, E_LayoutListAnalysisType eType)
            {
                AnalysisType = eType;
                msFolderPath = string.IsNullOrEmpty(oItem.FolderPath) ? LayoutFolderPath : oItem.FolderPath;
                Items.Clear();
                if (Directory.Exists(msFolderPath))
                {
                    foreach (string sFile in Directory.GetFiles(msFolderPath)) Items.Add(Path.GetFileName(sFile));
                }
                if (!oItem.IsEmpty)
                {
                    if (!Items.Contains(oItem.FileName)) Items.Add(oItem.FileName);
                    SelectedItem = oItem.FileName;
                }
            }

            /// <summary>Starts the preview of the chosen file</summary>
            public void PreviewStart()
            {
                Refresh();
            }
        }
    }
}
