// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.FileVersion
{
    /// <summary>
    /// Versions that this program writes: newer than every E_DocumentVersion change.
    /// </summary>
    public static class FileVersionManager
    {
        /// <summary>Version of documents.</summary>
        public static VersionInfo Document
        {
            get { return Newest(); }
        }

        /// <summary>Version of ContAna data files.</summary>
        public static VersionInfo ContAnaData
        {
            get { return Newest(); }
        }

        private static VersionInfo Newest()
        {
            return new VersionInfo(VersionInfo.Of((E_DocumentVersion)Enum.GetValues(typeof(E_DocumentVersion)).Length));
        }
    }
}
