// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.IO;

namespace Brasanor.Selrazo.Tims.SysCond.IO
{
    /// <summary>
    /// Writing through a temporary file that replaces the target only when complete.
    /// </summary>
    public class WriteTemporaryFile
    {
        private readonly string msFileName;

        /// <summary>For the target sFileName.</summary>
        public WriteTemporaryFile(string sFileName)
        {
            msFileName = sFileName;
            TemporaryFileName = sFileName + ".tmp";
        }

        /// <summary>The file to write first.</summary>
        public string TemporaryFileName { get; }

        /// <summary>Replaces the target with the temporary file.</summary>
        public void Copy()
        {
            File.Copy(TemporaryFileName, msFileName, true);
            File.Delete(TemporaryFileName);
        }
    }
}
