// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.Document.File.Zip
{
    /// <summary>
    /// Named streams of a document kept in a zip file: Open reads every entry, each closed writer writes the file again
    /// </summary>
    public class DocZipStreamController : DocStreamController
    {
        #region ----- Variable -----
        /// <summary>Zip file, null before Create / Open</summary>
        private string msFileName;
        /// <summary>Compression of the entries</summary>
        private readonly CompressionLevel meLevel;
        /// <summary>Writers still open</summary>
        private int mnOpenWriters;
        #endregion

        #region ----- Constructor -----
        /// <summary>Constructor (compressed)</summary>
        public DocZipStreamController(VersionInfo oVersion) : this(oVersion, true) { }

        /// <summary>Constructor</summary>
        /// <param name="oVersion">Version of the data</param>
        /// <param name="tCompress">Whether entries are compressed</param>
        public DocZipStreamController(VersionInfo oVersion, bool tCompress)
        {
            Version = oVersion;
            meLevel = tCompress ? CompressionLevel.Optimal : CompressionLevel.NoCompression;
        }
        #endregion

        #region ----- Property -----
        /// <summary>Version of the data</summary>
        public VersionInfo Version { get; }
        #endregion

        #region ----- Method -----
        /// <summary>Starts a new zip file (empty)</summary>
        public void Create(string sFileName)
        {
            msFileName = sFileName;
            SetEntries(new Dictionary<string, byte[]>());
            Save();
        }

        /// <summary>Reads every entry of a zip file</summary>
        public void Open(string sFileName)
        {
            Dictionary<string, byte[]> oEntries = new Dictionary<string, byte[]>();
            using (ZipArchive oArchive = ZipFile.OpenRead(sFileName))
            {
                foreach (ZipArchiveEntry oEntry in oArchive.Entries)
                {
                    using (Stream oStream = oEntry.Open())
                    using (MemoryStream oBuffer = new MemoryStream())
                    {
                        oStream.CopyTo(oBuffer);
                        oEntries[oEntry.FullName] = oBuffer.ToArray();
                    }
                }
            }
            msFileName = sFileName;
            SetEntries(oEntries);
        }

        /// <summary>Writes every entry into the zip file</summary>
        public void Save()
        {
            if (msFileName == null) return;
            using (FileStream oFile = new FileStream(msFileName, FileMode.Create, FileAccess.Write))
            using (ZipArchive oArchive = new ZipArchive(oFile, ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, byte[]> oPair in GetEntries())
                {
                    using (Stream oStream = oArchive.CreateEntry(oPair.Key, meLevel).Open())
                    {
                        oStream.Write(oPair.Value, 0, oPair.Value.Length);
                    }
                }
            }
        }

        /// <summary>Counts the open writers</summary>
        protected override void OnEntryOpened()
        {
            mnOpenWriters++;
        }

        /// <summary>A closed writer writes the file again</summary>
        protected override void OnEntryClosed()
        {
            mnOpenWriters--;
            if (msFileName != null && System.IO.File.Exists(msFileName)) Save();
        }

        /// <summary>Writes what is still unwritten (while the file exists)</summary>
        public override void Dispose()
        {
            if (mnOpenWriters > 0 && msFileName != null && System.IO.File.Exists(msFileName)) Save();
        }
        #endregion
    }
}
