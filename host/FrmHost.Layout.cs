// Stand-in for the host program's main window (not in this tree): the page editor's layout files.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace ContAnaHost
{
    /// <summary>
    /// Saving the page as a layout, which the general settings then offer for the layout reflection of new analyses.
    /// </summary>
    public partial class FrmHost
    {
        #region ----- Method -----
        /// <summary>
        /// Saves the page's frames as a layout in the layout folder.
        /// </summary>
        private void SaveLayout()
        {
            Directory.CreateDirectory(FileSelect.LayoutFolderPath);
            FileData loFile = CondDialogFile.ShowSaveDialog("Save", new List<IDialogFilter> { new HostFilter("lay") }, 1, FileSelect.LayoutFolderPath, "");
            if (loFile.Result == System.Windows.Forms.DialogResult.OK) WriteLayout(moDocumentControl.Document, loFile.FileName);
        }

        /// <summary>
        /// Writes a line per frame of oDocument that one of its data's analysis items makes (the item of the frame's own
        /// namespace): the data's analysis type, the item's key and the frame's left, top, width and height (mm).
        /// </summary>
        internal static void WriteLayout(Document oDocument, string sFile)
        {
            List<string> loLines = new List<string>();
            foreach (Frame loFrame in oDocument.FrameList)
            {
                AbstractFormData loData = loFrame.FormDataList.FirstOrDefault() as AbstractFormData;
                MenuItemBase loItem = loData?.MenuAnalysis()?.Select(o => o.UserData).OfType<MenuItemBase>().FirstOrDefault(o => o.GetType().Namespace == loFrame.GetType().Namespace);
                if (loItem == null) continue;
                loLines.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}", loData.AnalysisFormDataType, loItem.ResKey, loFrame.Location.X, loFrame.Location.Y, loFrame.Width, loFrame.Height));
            }
            File.WriteAllLines(sFile, loLines);
        }
        #endregion
    }
}
