// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a file designation: file name, folder and the dialog filters that go with it.
    /// </summary>
    [Serializable]
    public class CheckFile
    {
        #region Field
        private List<IDialogFilter> moFilterList = new List<IDialogFilter>();
        private int mnFilterIndex;
        private string msResKey;
        #endregion

        #region Property
        /// <summary>File name without folder.</summary>
        public string FileName { get; set; }

        /// <summary>Folder of the file.</summary>
        public string DirectoryName { get; set; }
        #endregion

        #region Method
        /// <summary>Sets name, folder, filters, the 1-based filter index and the resource key of the item.</summary>
        public void Init(string sFileName, string sDirectoryName, List<IDialogFilter> oFilterList, int nFilterIndex, string sResKey)
        {
            FileName = sFileName;
            DirectoryName = sDirectoryName;
            moFilterList = oFilterList ?? new List<IDialogFilter>();
            mnFilterIndex = nFilterIndex;
            msResKey = sResKey;
        }

        /// <summary>Copies file name and folder of oSource.</summary>
        public void CopyPath(CheckFile oSource)
        {
            FileName = oSource.FileName;
            DirectoryName = oSource.DirectoryName;
        }
        #endregion
    }
}
