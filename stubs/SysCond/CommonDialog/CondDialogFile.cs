// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.CommonDialog
{
    /// <summary>
    /// Open and save file dialogs with filters from IDialogFilter.
    /// </summary>
    public static class CondDialogFile
    {
        /// <summary>Open dialog titled sTitleResKey in sDirectory with sFileName, filters oFilters, nFilterIndex (1-based) chosen.</summary>
        public static FileData ShowOpenDialog(string sTitleResKey, List<IDialogFilter> oFilters, int nFilterIndex, string sDirectory, string sFileName)
        {
            using (OpenFileDialog oDialog = new OpenFileDialog())
            {
                return Show(oDialog, sTitleResKey, oFilters, nFilterIndex, sDirectory, sFileName);
            }
        }

        /// <summary>Save dialog titled sTitleResKey in sDirectory with sFileName, filters oFilters, nFilterIndex (1-based) chosen.</summary>
        public static FileData ShowSaveDialog(string sTitleResKey, List<IDialogFilter> oFilters, int nFilterIndex, string sDirectory, string sFileName)
        {
            using (SaveFileDialog oDialog = new SaveFileDialog())
            {
                return Show(oDialog, sTitleResKey, oFilters, nFilterIndex, sDirectory, sFileName);
            }
        }

        private static FileData Show(FileDialog oDialog, string sTitleResKey, List<IDialogFilter> oFilters, int nFilterIndex, string sDirectory, string sFileName)
        {
            oDialog.Title = ResManager.GetString(sTitleResKey);
            oDialog.Filter = string.Join("|", oFilters.ConvertAll(o => ResManager.GetString(o.Description) + " (*." + o.Extension + ")|*." + o.Extension));
            oDialog.FilterIndex = nFilterIndex;
            oDialog.InitialDirectory = sDirectory;
            oDialog.FileName = sFileName;
            DialogResult oResult = oDialog.ShowDialog();
            return new FileData(oResult, oDialog.FileName, oDialog.FilterIndex);
        }
    }
}
