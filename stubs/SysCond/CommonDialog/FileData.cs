// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.SysCond.CommonDialog
{
    /// <summary>
    /// Outcome of a file dialog.
    /// </summary>
    public class FileData
    {
        /// <summary>Outcome oResult with the chosen file sFileName and the chosen filter nFilterIndex (1-based).</summary>
        public FileData(DialogResult oResult, string sFileName, int nFilterIndex)
        {
            Result = oResult;
            FileName = sFileName;
            FilterIndex = nFilterIndex;
        }

        /// <summary>How the dialog ended.</summary>
        public DialogResult Result { get; }

        /// <summary>The chosen file with its folder.</summary>
        public string FileName { get; }

        /// <summary>The chosen filter (1-based).</summary>
        public int FilterIndex { get; }
    }
}
