// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.IO;

namespace Brasanor.Selrazo.Tims.SysCond.IO
{
    /// <summary>
    /// Checks before saving.
    /// </summary>
    public static class FileSave
    {
        /// <summary>True when sFileName exists and is read-only.</summary>
        public static bool CheckReadOnly(string sFileName)
        {
            return File.Exists(sFileName) && (File.GetAttributes(sFileName) & FileAttributes.ReadOnly) != 0;
        }
    }
}
